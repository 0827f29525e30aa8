using UnityEngine;

public class salirZoomMainNivel : MonoBehaviour {
	public GameObject padre;
	
	public GameObject swapNivelButton;
	public GameObject camara;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Closes the zoom and gives back the level-swap button and the camera's back-menu handling.
	/// </summary>
	void OnMouseDown()
	{
		//Apago el zoom de la de la flecha de swap de nivel.
		gameObject.SetActive(false);
		
		//Apago el padre del zoom del ascensor.
		padre.SetActive(false);
		
		//Prendo el boton de swap de Nivel.
		swapNivelButton.SetActive(true);

		
		//Vuelvo a prender los controles de la camara.
		camara.GetComponent<BackMenuPressed>().enabled = true;

	}
}
