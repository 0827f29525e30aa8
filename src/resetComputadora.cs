using UnityEngine;

public class resetComputadora : MonoBehaviour {
	public manageComputadoraBoton managerBoton0;
	public manageComputadoraBoton managerBoton1;
	public manageComputadoraBoton managerBoton2;
	public manageComputadoraBoton managerBoton3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		//Reseteo los botones.
		managerBoton0.resetBoton();
		// Each wheel returns to its first letter and writes that value back to the lock
		// controller.
		managerBoton1.resetBoton();
		managerBoton2.resetBoton();
		managerBoton3.resetBoton();
		
	}
}
