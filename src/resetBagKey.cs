using UnityEngine;

/// <summary>
/// Sets all four suitcase wheels back to 0.
/// </summary>
public class resetBagKey : MonoBehaviour {

	public manageKeybutton managerBoton1, managerBoton2, managerBoton3, managerBoton4;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		managerBoton1.resetBoton ();
		managerBoton2.resetBoton ();
		managerBoton3.resetBoton ();
		managerBoton4.resetBoton ();
	}
}
