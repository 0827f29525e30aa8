/*
 * When clicked, opens the left cabinet door. It shows the both-doors zoom if the right-door zoom
 * is open, and the left-door zoom otherwise. Unlike the right door, it hides itself in both cases,
 * and then it makes the key collider active.
 */
using UnityEngine;

public class openMueblePuertaIzquierda : MonoBehaviour {
  public GameObject zoomPuertaIzquierdaAbierta;
  public GameObject zoomPuertaDerechaAbierta;
  public GameObject zoomPuertasAbiertas;
  public GameObject llaveCollider;

  // Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

  void OnMouseDown() {
    if (zoomPuertaDerechaAbierta.activeSelf){
      zoomPuertasAbiertas.SetActive(true);
    } else {
      zoomPuertaIzquierdaAbierta.SetActive(true);
    }
    gameObject.SetActive(false);
    if (!llaveCollider.activeSelf) {
      llaveCollider.SetActive(true);
    }
  }
}
