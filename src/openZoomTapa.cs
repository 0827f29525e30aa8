using UnityEngine;

public class openZoomTapa : MonoBehaviour {
  public GameObject zoomTapa;

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
  }

  /// <summary>
  /// Opens the lid close-up once and hides its own collider.
  /// </summary>
  void OnMouseDown() {
    if(!zoomTapa.activeSelf) {
      zoomTapa.SetActive(true);
      gameObject.SetActive(false);
    }
  }
}
