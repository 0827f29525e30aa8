using UnityEngine;

public class openZoomPuertaTarjeta : MonoBehaviour {
	public GameObject zoomPuertaTarjeta;
	
	public GameObject portillaCollider;
	
	public GameObject zoomPortillaLimpia;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(!zoomPuertaTarjeta.activeSelf)
		{
			// Ignored while the zoom is already open.
			zoomPuertaTarjeta.SetActive(true);
			
			//Desactivo el collider de la puerta. 
			//Para que no se mueva va hacia ambos lados.
			portillaCollider.SetActive(false);
			
			//Apago la portilla limpia.
			//Por que si esta encendida tapa la tarjeta y no se puede agarrar .
			zoomPortillaLimpia.SetActive(false);
		}
				
	}
}
