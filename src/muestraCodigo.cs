using UnityEngine;

/// <summary>
/// The code close-up mirrors gafasSelect every frame and is shown only while the glasses are
/// selected.
/// </summary>
public class muestraCodigo : MonoBehaviour {
  public GameObject gafasSelect;
  public GameObject zoomCodigo;

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
    if (gafasSelect.activeSelf) {
      if (!zoomCodigo.activeSelf) {
        zoomCodigo.SetActive(true);
      }

    } else if(zoomCodigo.activeSelf) {
        zoomCodigo.SetActive(false);
    }
  }
}
