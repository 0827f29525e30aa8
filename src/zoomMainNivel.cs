using UnityEngine;

public class zoomMainNivel : MonoBehaviour {
  public GameObject zoomImagen;
  public GameObject backButton;
  public GameObject nivelSwapButton;
  public GameObject camara;

  // Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

  /// <summary>
  /// Opens the close-up and disables BackMenuPressed on the camera, so the back menu does not react
  /// while zoomed.
  /// </summary>
  void OnMouseUpAsButton(){
    zoomImagen.SetActive(true);
    backButton.SetActive(true);
    nivelSwapButton.SetActive(false);
    if (camara.GetComponent<BackMenuPressed>().enabled) {
      camara.GetComponent<BackMenuPressed>().enabled = false; //Gestiona la no inetraccion.
    }
  }
}
