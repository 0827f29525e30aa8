using UnityEngine;

public class manageLuz : MonoBehaviour {
  public controlladorLuz controllador;
  // Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

  /// <summary>
  /// Releasing the click turns the light off for good. Nothing here turns it back on.
  /// </summary>
  void OnMouseUp(){
    controllador.setLuzApagada();
  }
}
