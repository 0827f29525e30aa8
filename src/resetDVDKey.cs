using UnityEngine;

/// <summary>
/// Resets the four DVD keypad buttons.
/// </summary>
public class resetDVDKey : MonoBehaviour {

	public manageBotonCalculadora managerBoton1, managerBoton2, managerBoton3, managerBoton4;
	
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
