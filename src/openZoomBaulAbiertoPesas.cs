using UnityEngine;

public class openZoomBaulAbiertoPesas : MonoBehaviour {
  public GameObject zoomBaulAbiertoPesas;

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
  }

  /// <summary>
  /// Opens the close-up once and hides its own collider, so it cannot be clicked again.
  /// </summary>
  void OnMouseDown() {
    if(!zoomBaulAbiertoPesas.activeSelf) {
      zoomBaulAbiertoPesas.SetActive(true);
      gameObject.SetActive(false);
    }
  }
}
