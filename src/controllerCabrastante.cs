/*
 * Each frame, unlocks the winch's colliders as its patch overlays are hidden by other scripts.
 * Hiding the empty patch shows the padlock collider, and hiding the hook patch shows the weights
 * collider. Hiding the weights patch also hides the hook-and-padlock patch and shows the lid
 * collider. Every change here goes one way only, since nothing is turned back.
 */
using UnityEngine;

public class controllerCabrastante : MonoBehaviour {
  public GameObject parcheVacio;
  public GameObject parcheGancho;
  public GameObject parcheGanchoCandado;
  public GameObject parchePesas;

  public GameObject candadoCollider;
  public GameObject pesasCollider;
  public GameObject tapaCollider;

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
      if (!parcheVacio.activeSelf && !candadoCollider.activeSelf) {
        candadoCollider.SetActive(true);
      }

      if (!parcheGancho.activeSelf && !pesasCollider.activeSelf) {
          pesasCollider.SetActive(true);
      }

      // The hook-and-padlock patch is hidden here rather than by its own check, so it disappears
      // as soon as the weights patch goes.
      if (!parchePesas.activeSelf) {
        if(parcheGanchoCandado.activeSelf) {
          parcheGanchoCandado.SetActive(false);
        }
        if (!tapaCollider.activeSelf) {
            tapaCollider.SetActive(true);
        }
      }
  }
}
