/*
 * Each frame, this works out which room hotspots can be clicked, based on which zoom views and
 * item objects are active. The four room colliders are switched on first. Any open zoom (sofa,
 * DVD, wardrobe, minibar or door) then switches them off again, so the last call in the frame
 * decides. One-way latches reveal background variants once an item or opened state has appeared.
 * On each fresh entry into the DVD zoom, a "failed" code in the static
 * controllerCalculadora.claveDigitada becomes "reset".
 */
using UnityEngine;

public class ControladorNivel02 : MonoBehaviour {
	public GameObject RoperoCollider, MiniBarCollider, DVDCollider, SofaCollider, PuertaCollider;
	public GameObject zoomSofa, SofaCojin, nivelCojin;
	public GameObject zoomDVD, zoomDVDAbierto, nivelDVDAbierto;
	public GameObject claveAlmacenada, claveAlmacenadaCollider;
	public GameObject RoperoAbierto, nivelRoperoAbierto;
	public GameObject llavePuertaAlmacenada, llavePuertaAlmacenadaCollider;
	/// <summary>
	/// Latch: once RoperoAbierto has been seen active, this stays true, and nivelRoperoAbierto is
	/// re-shown every frame even if RoperoAbierto hides later.
	/// </summary>
	private bool RoperoApertoVisible;
	public GameObject zoomRopero;
	public GameObject zoomMinibar;
	public GameObject zoomPuerta;
	public GameObject puertaAbierta, nivelPuertaAbierta;
	/// <summary>
	/// Set to 1 while the DVD zoom is closed and cleared to 0 on the first frame inside it, so the
	/// code reset below runs once per entry rather than every frame.
	/// </summary>
	private int counter;
	/// <summary>
	/// Latch set when puertaAbierta appears; it stays true for the rest of the level.
	/// </summary>
	private bool salidaFinalActivada;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Acceso to all clicable elements
		AllCollidersEnabled();


		if (zoomSofa.activeSelf)
		{
			AllCollidersDisabled();
			if(!SofaCojin.activeSelf && !nivelCojin.activeSelf)
			{
				nivelCojin.SetActive (true);
			}
		}

		if (zoomDVD.activeSelf)
		{
			AllCollidersDisabled();
			// Trace: the zoom is closed so counter is 1, then the zoom opens and this block runs
			// and clears counter; later frames skip it until the zoom closes again.
			if(counter == 1)
			{
				counter = 0;
				if(controllerCalculadora.claveDigitada.Contains("failed"))
				{
					// controllerCalculadora sees "reset" on its next Update, re-enables its
					// colliders and empties the string.
					controllerCalculadora.claveDigitada = "reset";
				}
			}
		}
		else 
		{
			counter = 1;
		}

		if(zoomDVDAbierto.activeSelf && !nivelDVDAbierto.activeSelf)
		{
			nivelDVDAbierto.SetActive(true);
		}

		if(claveAlmacenada.activeSelf)
		{
			claveAlmacenadaCollider.SetActive(true);
		}

		if(RoperoAbierto.activeSelf)
		{
			RoperoApertoVisible = true;
		}
		if(RoperoApertoVisible && !nivelRoperoAbierto.activeSelf)
		{
			nivelRoperoAbierto.SetActive(true);
		}

		if(llavePuertaAlmacenada.activeSelf)
		{
			// Showing the key's collider here also satisfies the door check below, which may
			// switch PuertaCollider back off in the same frame if a zoom is open.
			if(!llavePuertaAlmacenadaCollider.activeSelf)
			{
				llavePuertaAlmacenadaCollider.SetActive(true);
			}
			if(!PuertaCollider.activeSelf)
			{
				PuertaCollider.SetActive(true);
			}
		}


		if (zoomRopero.activeSelf)
		{
			AllCollidersDisabled();
		}

		if (zoomMinibar.activeSelf)
		{
			AllCollidersDisabled();
		}


		//Control PuertaCollider
		if (!zoomSofa.activeSelf && !zoomDVD.activeSelf && !zoomRopero.activeSelf && !zoomMinibar.activeSelf && !zoomPuerta.activeSelf && llavePuertaAlmacenadaCollider.activeSelf)
		{
			// The door hotspot is only offered when no zoom is open and the door key's collider is
			// present; otherwise the else branch keeps it hidden.
			if(!PuertaCollider.activeSelf)
			{
				PuertaCollider.SetActive(true);
			}
		}
		//Control PuertaCollider different position
		else {
			if(PuertaCollider.activeSelf)
			{
				PuertaCollider.SetActive(false);
			}
		}


		if(zoomPuerta.activeSelf)
		{
			AllCollidersDisabled();

			if(PuertaCollider.activeSelf)
			{
				PuertaCollider.SetActive(false);
			}
		}

		if(puertaAbierta.activeSelf)
		{
			salidaFinalActivada = true;
		}

		// After the door has been opened and its zoom closed, the open-door background replaces
		// the clickable door.
		if(!zoomPuerta.activeSelf && salidaFinalActivada)
		{
			if(PuertaCollider.activeSelf)
			{
				PuertaCollider.SetActive(false);
			}
			if(!nivelPuertaAbierta.activeSelf)
			{
				nivelPuertaAbierta.SetActive(true);
			}
		}

		if (nivelPuertaAbierta.activeSelf)
		{
			// Once the open-door background shows, the room colliders are switched off each frame,
			// overriding the enable call at the top of Update.
			AllCollidersDisabled();
		}



	}


	private void AllCollidersEnabled()
	{
		// PuertaCollider is not part of this set; its visibility is handled separately in Update.
		RoperoCollider.GetComponent<BoxCollider2D>().enabled = true;
		MiniBarCollider.GetComponent<BoxCollider2D>().enabled = true;
		DVDCollider.GetComponent<BoxCollider2D>().enabled = true;
		SofaCollider.GetComponent<BoxCollider2D>().enabled = true;
	}

	private void AllCollidersDisabled()
	{
		RoperoCollider.GetComponent<BoxCollider2D>().enabled = false;
		MiniBarCollider.GetComponent<BoxCollider2D>().enabled = false;
		DVDCollider.GetComponent<BoxCollider2D>().enabled = false;
		SofaCollider.GetComponent<BoxCollider2D>().enabled = false;
	}
}
