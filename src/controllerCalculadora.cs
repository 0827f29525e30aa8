/*
 * Checks a code typed into the shared static claveDigitada against claveDesbloqueo. Once the typed
 * length equals the code's length, an exact match unlocks the card zoom once and closes the
 * calculator. Any other string of that length becomes "failed", which hides the buttons, colliders
 * and digit displays. The level controllers write "reset" when the keypad zoom is re-entered; this
 * class then re-enables the colliders and empties the string.
 */
using UnityEngine;

public class controllerCalculadora : MonoBehaviour
{
	/// <summary>
	/// Static, so the level controllers can read and overwrite the same value this class checks.
	/// </summary>
	public static string claveDigitada;
	public string claveDesbloqueo;
	private bool TarjetaAbilitada;

	public GameObject zoomTarjetaAbilitada, zoomCalculadora;
	public GameObject[] DisabilitarColliders, DisabilitarBotones, DisabilitarNumeros1, DisabilitarNumeros2, DisabilitarNumeros3, DisabilitarNumeros4;
	// Use this for initialization
	void Start ()
	{
		// Starting empty keeps the Equals and Length calls in Update from running on a null
		// string.
		claveDigitada = string.Empty;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// After a successful unlock, this flag stops all further checks, so later input has no
		// effect.
		if(!TarjetaAbilitada)
		{
			if (claveDigitada.Equals ("failed")) {
					for (int i = 0; i < DisabilitarBotones.Length; i++) {
							if (DisabilitarBotones [i].activeSelf) {
									DisabilitarBotones [i].SetActive (false);
							}
					}
					for (int i = 0; i < DisabilitarColliders.Length; i++) {
							if (DisabilitarColliders [i].activeSelf) {
									DisabilitarColliders [i].SetActive (false);
							}
					}
					for (int i = 0; i < DisabilitarNumeros1.Length; i++) {
							if (DisabilitarNumeros1 [i].activeSelf) {
									DisabilitarNumeros1 [i].SetActive (false);
							}
					}
					for (int i = 0; i < DisabilitarNumeros2.Length; i++) {
							if (DisabilitarNumeros2 [i].activeSelf) {
									DisabilitarNumeros2 [i].SetActive (false);
							}
					}
					for (int i = 0; i < DisabilitarNumeros3.Length; i++) {
							if (DisabilitarNumeros3 [i].activeSelf) {
									DisabilitarNumeros3 [i].SetActive (false);
							}
					}
					for (int i = 0; i < DisabilitarNumeros4.Length; i++) {
							if (DisabilitarNumeros4 [i].activeSelf) {
									DisabilitarNumeros4 [i].SetActive (false);
							}
					}

			}
			
			// Only the colliders are restored here; buttons and digit objects hidden on failure
			// are not reactivated by this class.
			if (claveDigitada.Equals ("reset")) {
					for (int i = 0; i < DisabilitarColliders.Length; i++) {
							if (!DisabilitarColliders [i].activeSelf) {
									DisabilitarColliders [i].SetActive (true);
							}
					}
					claveDigitada = string.Empty;
			}

			// Trace with claveDesbloqueo "4271": typing "4271" unlocks the card, while "4270" has
			// the same length but differs, so it becomes "failed".
			if (claveDesbloqueo.Length == claveDigitada.Length) {
					if (claveDesbloqueo.Equals (claveDigitada)) {
							TarjetaAbilitada = true;
							if (!zoomTarjetaAbilitada.activeSelf) {
									zoomTarjetaAbilitada.SetActive (true);
									for (int i = 0; i < DisabilitarColliders.Length; i++) {
											DisabilitarColliders [i].SetActive (false);
									}
									zoomCalculadora.SetActive(false);
							}
					} else {
							claveDigitada = "failed";
					}
			}
		}
	}
}
