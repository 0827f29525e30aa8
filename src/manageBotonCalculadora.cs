/*
 * Handles a calculator key click by lighting the key, appending its value to the shared typed code
 * in controllerCalculadora, and showing the digit sprite for the slot given by the code's new
 * length; resetBoton unlights the key and clears that code.
 */
using UnityEngine;

public class manageBotonCalculadora : MonoBehaviour {
	public GameObject botonEncendido;
	
	public int botonValue;
	public GameObject[] Numero1;
	public GameObject[] Numero2;
	public GameObject[] Numero3;
	public GameObject[] Numero4;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(!botonEncendido.activeSelf)
		{
			botonEncendido.SetActive(true);
		}
		
		//Registro la tecla del boton.
		controllerCalculadora.claveDigitada += botonValue;
	
		// The length after appending picks the slot: pressing 3 after "12" gives "123", so
		// Numero3[3] shows; a fifth digit shows nothing.
		int numeroClave = controllerCalculadora.claveDigitada.Length;
		
		if(numeroClave>0 && numeroClave <5)
		{
			switch(numeroClave)
			{
			//Numero 1
			case 1:
				Numero1[botonValue].SetActive(true);
			break;
			
			case 2:
				Numero2[botonValue].SetActive(true);
			break;
			
			case 3:
				Numero3[botonValue].SetActive(true);
			break;
			
			case 4:
				Numero4[botonValue].SetActive(true);
			break;
			}
		}
	}
	
	public void resetBoton()
	{
		if(botonEncendido.activeSelf)
		{
			botonEncendido.SetActive(false);
			controllerCalculadora.claveDigitada = string.Empty;
		}
	}
}
