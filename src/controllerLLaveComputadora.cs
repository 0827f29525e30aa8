/*
 * Works like the bag-key check but with its own static digits. While the joined boton1Valor to
 * boton4Valor equal llaveCorrecta, it disables and hides every button in llaveBotones and shows
 * zoomIn.
 */
using UnityEngine;

public class controllerLLaveComputadora : MonoBehaviour {
	public static int boton1Valor, boton2Valor, boton3Valor, boton4Valor;
	public string llaveCorrecta;
	public GameObject zoomOut, zoomIn;
	public GameObject[] llaveBotones;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Logs the joined digits to the Unity console every frame.
		print(string.Empty + boton1Valor + boton2Valor + boton3Valor + boton4Valor);
		if(llaveCorrecta.Equals(string.Empty + boton1Valor + boton2Valor + boton3Valor + boton4Valor))
		{
			for(int i = 0; i < llaveBotones.Length; i++)
			{
				llaveBotones[i].GetComponent<BoxCollider2D>().enabled = false;
				llaveBotones[i].SetActive(false);
			}
			zoomIn.SetActive(true);
		}
	}
}
