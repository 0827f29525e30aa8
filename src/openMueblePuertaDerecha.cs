/*
 * When clicked, opens the right cabinet door. If the left-door zoom is already open, it shows the
 * both-doors zoom. Otherwise it shows the right-door zoom and hides this object. Either way, the
 * glasses collider is made active.
 */
using UnityEngine;

public class openMueblePuertaDerecha : MonoBehaviour {
  public GameObject zoomPuertaIzquierdaAbierta;
  public GameObject zoomPuertaDerechaAbierta;
  public GameObject zoomPuertasAbiertas;
  public GameObject gafasCollider;

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
  }

  void OnMouseDown() {
    // In this branch, this object is left active.
    if (zoomPuertaIzquierdaAbierta.activeSelf){
      zoomPuertasAbiertas.SetActive(true);
    } else {
      zoomPuertaDerechaAbierta.SetActive(true);
      gameObject.SetActive(false);
    }
    
    if (!gafasCollider.activeSelf) {
      gafasCollider.SetActive(true);
    }
  }
}
