/*
 * On click, calls resetBoton on each of the ten manageBotonCalculadora references, managerBoton0
 * through managerBoton9, in that order.
 */
using UnityEngine;

public class resetTeclado : MonoBehaviour {

	public manageBotonCalculadora managerBoton0, managerBoton1, managerBoton2, managerBoton3, managerBoton4, managerBoton5, managerBoton6, managerBoton7, managerBoton8, managerBoton9;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		managerBoton0.resetBoton();
		managerBoton1.resetBoton();
		managerBoton2.resetBoton();
		managerBoton3.resetBoton();
		managerBoton4.resetBoton();
		managerBoton5.resetBoton();
		managerBoton6.resetBoton();
		managerBoton7.resetBoton();
		managerBoton8.resetBoton();
		managerBoton9.resetBoton();
	}
}
