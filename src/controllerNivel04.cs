/*
 * Runs a level split into two views, nivelMain and nivelOther, each with its own collider and zoom
 * arrays. For each active view, its colliders are enabled and the other view's disabled, then its
 * own are disabled again if one of its zooms is open. Inactive parche objects switch in background
 * variants for the hammer parts, mask and bottle, and towel. An exit latch shows the open door
 * once the porthole zoom closes. The calculator zoom in the other view resets a failed shared code
 * once per entry.
 */
using UnityEngine;

public class controllerNivel04 : MonoBehaviour {
	public GameObject nivelMain, nivelOther;

	public GameObject[] nivelMainColliders;
	public GameObject[] nivelMainZooms;

	public GameObject[] nivelOtherColliders;
	public GameObject[] nivelOtherZooms;

	public GameObject parcheCabezaMartillo, nivelCabezaMartillo;
	public GameObject parcheMangoMartillo, nivelMangoMartillo;

	public GameObject parcheMascaraBotellaRoto;
	public GameObject parcheMascara, parcheBotella, nivelMascaraBotella, nivelSoloMascara, nivelSoloBotella, nivelNiMascaraNiBotella;

	public GameObject parcheToalla, nivelToalla;

	public GameObject zoomComputadoraCodigo, nivelComputadora;
	public GameObject zoomCalculatora;
	/// <summary>
	/// 1 while the calculator zoom is hidden and 0 after its first visible frame, so the reset
	/// below runs once per entry.
	/// </summary>
	private int counter;
	public GameObject zoomCalculadoraVacia, nivelCalculadora;

	public GameObject zoomPuertaAbierta, nivelPuertaAbierta;

	public GameObject zoomPortilla;
	/// <summary>
	/// Latch set once zoomPuertaAbierta appears; it never clears.
	/// </summary>
	private bool SalidaActivada;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// If both views are active at once, the nivelOther block runs second and leaves the main
		// colliders disabled.
		if(nivelMain.activeSelf)
		{
			enableNivelMainColliders();
			disableNivelOtherColliders();
			for(int i = 0; i < nivelMainZooms.Length; i++)
			{
				if(nivelMainZooms[i].activeSelf)
				{
					disableNivelMainColliders();
					break;
				}
			}

			if(!parcheCabezaMartillo.activeSelf && !nivelCabezaMartillo.activeSelf)
			{
				nivelCabezaMartillo.SetActive(true);
			}

			// The combined mask-and-bottle background is used only while neither separate patch is
			// active.
			if(parcheMascaraBotellaRoto.activeSelf && !parcheMascara.activeSelf && !parcheBotella.activeSelf)
			{
				if(!nivelMascaraBotella.activeSelf)
				{
					nivelMascaraBotella.SetActive(true);
				}
			}


			// Cases: mask patch only shows nivelSoloBotella, bottle patch only shows
			// nivelSoloMascara, and both patches show nivelNiMascaraNiBotella.
			if(parcheMascara.activeSelf && !parcheBotella.activeSelf)
			{
				if(nivelMascaraBotella.activeSelf)
				{
					nivelMascaraBotella.SetActive(false);
				}
				if(!nivelSoloBotella.activeSelf)
				{
					nivelSoloBotella.SetActive(true);
				}
			}
			else if(!parcheMascara.activeSelf && parcheBotella.activeSelf)
			{
				if(nivelMascaraBotella.activeSelf)
				{
					nivelMascaraBotella.SetActive(false);
				}
				if(!nivelSoloMascara.activeSelf)
				{
					nivelSoloMascara.SetActive(true);
				}
			}
			else if (parcheMascara.activeSelf && parcheBotella.activeSelf)
			{
				// Because of the else-if, only one single-item variant is hidden per frame; if
				// both are active, nivelSoloBotella goes on the next frame.
				if(nivelSoloMascara.activeSelf)
				{
					nivelSoloMascara.SetActive(false);
				}
				else if (nivelSoloBotella.activeSelf)
				{
					nivelSoloBotella.SetActive(false);
				}
				if(!nivelNiMascaraNiBotella.activeSelf)
				{
					nivelNiMascaraNiBotella.SetActive(true);
				}
			}

			if(!parcheToalla.activeSelf && !nivelToalla.activeSelf)
			{
				nivelToalla.SetActive(true);
			}

			if(zoomPuertaAbierta.activeSelf)
			{
				SalidaActivada = true;
			}

			// The open-door scene appears once the exit latch is set and the porthole zoom is
			// closed, and from then on the main colliders are turned off every frame.
			if(!zoomPortilla.activeSelf && SalidaActivada)
			{
				nivelPuertaAbierta.SetActive(true);
				disableNivelMainColliders();
			}
		}

		if(nivelOther.activeSelf)
		{
			enableNivelOtherColliders();
			disableNivelMainColliders();
			for(int i = 0; i < nivelOtherZooms.Length; i++)
			{
				if(nivelOtherZooms[i].activeSelf)
				{
					disableNivelOtherColliders();
					break;
				}
			}

			if(!parcheMangoMartillo.activeSelf && !nivelMangoMartillo.activeSelf)
			{
				nivelMangoMartillo.SetActive(true);
			}

			if(zoomComputadoraCodigo.activeSelf && !nivelComputadora.activeSelf)
			{
				nivelComputadora.SetActive(true);
			}

			if(zoomCalculatora.activeSelf)
			{
				if(counter == 1)
				{
					counter = 0;
					// A non-empty "failed" code becomes "reset", so controllerCalculadora
					// re-enables its colliders and empties the string.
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
		}
		// Outside both view blocks, so this runs whichever view is active.
		if(zoomCalculadoraVacia.activeSelf && !nivelCalculadora.activeSelf)
		{
			nivelCalculadora.SetActive(true);
		}

		// After the exit, the other view's colliders are turned off each frame as well.
		if(nivelPuertaAbierta.activeSelf && SalidaActivada)
		{
			disableNivelOtherColliders();
		}
	}


	private void disableNivelMainColliders()
	{
		for(int i = 0; i < nivelMainColliders.Length; i++)
		{
			if(nivelMainColliders[i].activeSelf)
			{
				nivelMainColliders[i].SetActive(false);
			}
		}
	}

	private void enableNivelMainColliders()
	{
		for(int i = 0; i < nivelMainColliders.Length; i++)
		{
			if(!nivelMainColliders[i].activeSelf)
			{
				nivelMainColliders[i].SetActive(true);
			}
		}
	}

	private void disableNivelOtherColliders()
	{
		for(int i = 0; i < nivelOtherColliders.Length; i++)
		{
			if(nivelOtherColliders[i].activeSelf)
			{
				nivelOtherColliders[i].SetActive(false);
			}
		}
	}
	
	private void enableNivelOtherColliders()
	{
		for(int i = 0; i < nivelOtherColliders.Length; i++)
		{
			if(!nivelOtherColliders[i].activeSelf)
			{
				nivelOtherColliders[i].SetActive(true);
			}
		}
	}

}
