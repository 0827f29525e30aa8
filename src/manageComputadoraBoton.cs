using UnityEngine;

/// <summary>
/// One letter wheel of the computer lock; clicks advance the letter, wrapping to the first after
/// the last.
/// </summary>
public class manageComputadoraBoton : MonoBehaviour {
	public GameObject[] letras;
	public int keyButtonNumber;
	
	private int letraShown;
	
	private bool letraChanged;

	// Use this for initialization
	void Start () {
		
		resetBoton();
	}
	
	// Update is called once per frame
	void Update () {
		// The click only flags the change; the display swap and controller update happen on the
		// next frame.
		if(letraChanged)
		{
			letraChanged = false;
			
			//Enciendo la letra actual y apago la anterior.
			letras[letraShown].SetActive(true);
			// After wrapping to 0 the previous letter is the last one, not index -1.
			if(letraShown == 0)
			{
				letras[letras.Length-1].SetActive(false);
			}
			else if(letraShown > 0)
			{
				letras[letraShown-1].SetActive(false);
			}
			
			updateController();
		}
	}
	
	void OnMouseUpAsButton()
	{
		 letraShown ++;

		//Veo  si esta en el tope de la letra.
		if(letraShown >= letras.Length)
		{
			letraShown = 0;
		}
		
		//Le aviso que hubo un evento.
		letraChanged = true;

	}
	
	//Actualizo el controlador de la llave.
	void updateController()
	{
		// keyButtonNumber must be 1 to 4; any other value never reports this wheel to the lock
		// controller.
		switch(keyButtonNumber)
		{
			case 1:
				controllerLLaveComputadora.boton1Valor = letraShown;
			break;
			
			case 2:
				controllerLLaveComputadora.boton2Valor = letraShown;
			break;
			
			case 3:
				controllerLLaveComputadora.boton3Valor = letraShown;
			break;
			
			case 4:
				controllerLLaveComputadora.boton4Valor = letraShown;
			break;
		}
	}
	
	public void resetBoton()
	{
		//Apago todas las letras.
		for (int i = 0; i < letras.Length; i++)
		{
			letras [i].SetActive (false);
		}
		
		//Reseteo la letra.
		letraShown = 0;
		
		// Cleared so a click pending before the reset is not applied afterwards.
		letraChanged = false;
		
		//Prendo la letra en 0.
		letras [0].SetActive (true);
		
		//Actualizo el controlador de la llave.
		updateController();
	}
}
