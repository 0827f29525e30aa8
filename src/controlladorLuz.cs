using UnityEngine;

/// <summary>
/// Holds a one-way light flag: it starts false, and the shown code can only set it to true.
/// </summary>
public class controlladorLuz : MonoBehaviour {
  private bool luzApagada;

  // Use this for initialization
	void Start () {
    luzApagada = false;
	}

	// Update is called once per frame
	void Update () {

	}

  public bool getLuzApagada() {
    return luzApagada;
  }

  public void setLuzApagada() {
    luzApagada = true;
  }
}
