/*
 * Drives level three's hotspots and scenery from the state of its zoom and item objects each
 * frame. The colliders in nivelColliders are switched on, then all switched off if any zoom in
 * nivelZooms is open, so an open zoom blocks room clicks. Item objects trigger background swaps
 * for the hammer, the broken wall with or without the can opener, and the opened can. A latch
 * moves the level to the open-door scene once the open door has been seen and the keypad zoom is
 * closed.
 */
using UnityEngine;

public class controllerNivel03 : MonoBehaviour {

	public GameObject[] nivelColliders;
	public GameObject[] nivelZooms;

	public GameObject martilloAlmacenado, nivelMartillo, martilloCollider;

	public GameObject paredRotaConAbrelatas;
	public GameObject paredRotaSinAbrelatas;
	public GameObject nivelParedRotaConAbrelatas, nivelParedRotaSinAbrelatas;
	
	public GameObject lataAbierto, nivelLataAbierto;

	public GameObject tecladoPuerta;
	public GameObject zoomPuertaAbierta, nivelPuertaAbierta;

	/// <summary>
	/// 1 while the door keypad is hidden and 0 after its first visible frame, so a failed code is
	/// reset once per entry.
	/// </summary>
	private int counter;
	public GameObject zoomTeclado;
	/// <summary>
	/// Latch set once zoomPuertaAbierta has been shown; it never clears.
	/// </summary>
	private bool salidaAbilitada;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		enableNivelColliders();
		// One open zoom is enough to block the room, so the loop stops at the first one found.
		for(int i = 0; i < nivelZooms.Length; i++)
		{
			if(nivelZooms[i].activeSelf)
			{
				disableNivelColliders();
				break;
			}
		}

		if(martilloAlmacenado.activeSelf && !nivelMartillo.activeSelf)
		{
			nivelMartillo.SetActive(true);
			martilloCollider.GetComponent<BoxCollider2D>().enabled = true;
		}


		if(paredRotaConAbrelatas.activeSelf)
		{
			// The with-opener wall is shown only until paredRotaSinAbrelatas appears; after that
			// the two level variants are swapped.
			if(!nivelParedRotaConAbrelatas.activeSelf && !paredRotaSinAbrelatas.activeSelf)
			{
				nivelParedRotaConAbrelatas.SetActive(true);
			}
			if(paredRotaSinAbrelatas.activeSelf)
			{
				if(nivelParedRotaConAbrelatas.activeSelf)
				{
					nivelParedRotaConAbrelatas.SetActive(false);
				}
				if(!nivelParedRotaSinAbrelatas.activeSelf)
				{
					nivelParedRotaSinAbrelatas.SetActive(true);
				}
			}
		}


		if(lataAbierto.activeSelf && !nivelLataAbierto.activeSelf)
		{
			nivelLataAbierto.SetActive(true);
		}


		if(tecladoPuerta.activeSelf)
		{
			if(counter == 1)
			{
				counter = 0;
				// A non-empty "failed" code becomes "reset", which controllerCalculadora uses to
				// re-enable its colliders and empty the string.
				if(controllerCalculadora.claveDigitada.Length > 0 && controllerCalculadora.claveDigitada.Contains("failed"))
				{
					controllerCalculadora.claveDigitada = "reset";
				}
			}
		}
		else 
		{
			counter = 1;
		}


		if(zoomPuertaAbierta.activeSelf && !salidaAbilitada)
		{
			salidaAbilitada = true;
		}

		if(!zoomTeclado.activeSelf && salidaAbilitada)
		{
			if(!nivelPuertaAbierta.activeSelf)
			{
				nivelPuertaAbierta.SetActive(true);
			}
			// After the exit, colliders are re-enabled at the top of each Update and disabled
			// again here, so they end every frame off.
			disableNivelColliders();
		}

	}
	

	private void disableNivelColliders()
	{
		for(int i = 0; i < nivelColliders.Length; i++)
		{
			if(nivelColliders[i].activeSelf)
			{
				nivelColliders[i].SetActive(false);
			}
		}
	}
	
	private void enableNivelColliders()
	{
		for(int i = 0; i < nivelColliders.Length; i++)
		{
			if(!nivelColliders[i].activeSelf)
			{
				nivelColliders[i].SetActive(true);
			}
		}
	}
}
