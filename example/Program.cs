/*
 * Reads a four-digit combination, builds level 2's wardrobe, suitcase and lock objects with their
 * scripts and wiring, then plays the player's clicks and prints the result. Every object goes into
 * escena, so Enviar delivers Start and Update to all of them in creation order. Clic always runs
 * one frame after its mouse messages, even when the click is refused, so each Mostrar sees the
 * scripts' reaction. Mostrar compares the clickable hotspots with hotspotsAntes to report which
 * ones vanished since the previous print.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part for level 2's suitcase lock: sets the objects up as the scene would,
/// sends Start, clicks through the hotspots and the wheels, runs the frames and prints what the
/// player would see. The game logic is all in the level's scripts.
/// </summary>
class Ejemplo {
	static readonly List<GameObject> escena = new List<GameObject>();
	static GameObject ropero, maleta, maletaGirada, zoomCandado, zoomMaletaAbierta;
	/// <summary>
	/// The hotspots clickable at the previous print; it starts empty, so the first print lists
	/// nothing as gone.
	/// </summary>
	static List<string> hotspotsAntes = new List<string>();

	static int Main(string[] args) {
		// Exactly one argument of four ASCII digits passes: "1037" does, while "103" or "10a7"
		// prints the usage and exits with code 2.
		if (args.Length != 1 || args[0].Length != 4 || !Array.TrueForAll(args[0].ToCharArray(), char.IsAsciiDigit)) {
			Console.WriteLine("usage: dotnet run --project example -- <four digits 0-9, the combination to try>");
			return 2;
		}

		ropero = Objeto("wardrobe hotspot");
		maleta = Objeto("suitcase");
		maletaGirada = Objeto("turned suitcase");
		zoomCandado = Objeto("lock zoom");
		zoomMaletaAbierta = Objeto("open suitcase zoom");
		// Each hotspot script gets the object it leads to, in the chain wardrobe, suitcase, turned
		// suitcase, lock close-up.
		ropero.AddComponent<descubreMaleta>().RoperoAbiertoMaleta = maleta;
		maleta.AddComponent<girarMaleta>().maletaGirada = maletaGirada;
		maletaGirada.AddComponent<zoomMaletaLlave>().zoomBagKey = zoomCandado;

		manageKeybutton[] ruedas = new manageKeybutton[4];
		for (int i = 0; i < 4; i++) {
			ruedas[i] = Objeto("wheel " + (i + 1)).AddComponent<manageKeybutton>();
			ruedas[i].keyButtonNumber = i + 1;
			// Digit d is kept at index d - 1, so only digits 1 to 9 have an object and 0 has none.
			ruedas[i].numbers = new GameObject[9];
			for (int digito = 1; digito <= 9; digito++) {
				ruedas[i].numbers[digito - 1] = Objeto("digit " + digito + " of wheel " + (i + 1));
			}
		}
		resetBagKey reset = Objeto("reset button").AddComponent<resetBagKey>();
		reset.managerBoton1 = ruedas[0];
		reset.managerBoton2 = ruedas[1];
		reset.managerBoton3 = ruedas[2];
		reset.managerBoton4 = ruedas[3];
		controllerBagKey candado = Objeto("suitcase lock").AddComponent<controllerBagKey>();
		candado.correctKey = "1037";
		candado.zoomOut = zoomCandado;
		candado.zoomIn = zoomMaletaAbierta;
		// The lock holds the wheels' GameObjects rather than their scripts.
		candado.keyButtons = Array.ConvertAll(ruedas, rueda => rueda.gameObject);

		// The scene starts with the suitcase, its lock and its close-ups hidden.
		maleta.SetActive(false);
		maletaGirada.SetActive(false);
		zoomCandado.SetActive(false);
		zoomMaletaAbierta.SetActive(false);
		// Start goes out only after the hiding above, so any script that reads active states in
		// Start sees the starting scene.
		Enviar("Start");
		Cuadro();
		Mostrar("start");

		// A click on a hidden or collider-less object sends nothing, yet its frame still runs.
		Clic(ropero);
		Mostrar("click the wardrobe");
		Clic(maleta);
		Mostrar("click the suitcase");
		Clic(maletaGirada);
		Mostrar("click the suitcase's lock");
		for (int i = 0; i < 4; i++) {
			// The character minus '0' gives the click count: '3' turns that wheel three times, and
			// '0' leaves it untouched.
			for (int clics = 0; clics < args[0][i] - '0'; clics++) {
				Clic(ruedas[i].gameObject);
			}
			Mostrar("turn wheel " + (i + 1) + " to " + args[0][i]);
		}
		// One more frame runs after the last wheel, so the lock gets an Update before the open
		// state is read.
		Cuadro();
		// The suitcase counts as open only when the open-suitcase close-up is active.
		Console.WriteLine(zoomMaletaAbierta.activeSelf ? "The suitcase is open." : "The suitcase is still locked.");
		return 0;
	}

	static GameObject Objeto(string nombre) {
		GameObject objeto = new GameObject(nombre);
		objeto.AddComponent<BoxCollider2D>();
		escena.Add(objeto);
		return objeto;
	}

	static void Enviar(string mensaje) {
		foreach (GameObject objeto in escena) {
			objeto.SendMessage(mensaje);
		}
	}

	static void Cuadro() {
		Enviar("Update");
	}

	// A click reaches an active object whose collider is on; a frame follows it.
	static void Clic(GameObject objeto) {
		if (objeto.activeSelf && objeto.GetComponent<BoxCollider2D>().enabled) {
			objeto.SendMessage("OnMouseDown");
			objeto.SendMessage("OnMouseUp");
			objeto.SendMessage("OnMouseUpAsButton");
		}
		Cuadro();
	}

	static void Mostrar(string paso) {
		List<string> hotspots = new List<string>();
		foreach (GameObject objeto in new[] { ropero, maleta, maletaGirada }) {
			if (objeto.activeSelf && objeto.GetComponent<BoxCollider2D>().enabled) {
				hotspots.Add(objeto.name);
			}
		}
		// A hotspot from the previous print that is missing now counts as gone: if the wardrobe
		// drops out after its click, it is listed here.
		List<string> idos = hotspotsAntes.FindAll(hotspot => !hotspots.Contains(hotspot));
		hotspotsAntes = hotspots;
		// The open-suitcase close-up wins over the lock close-up when both are active.
		string zoom = zoomMaletaAbierta.activeSelf ? zoomMaletaAbierta.name : zoomCandado.activeSelf ? zoomCandado.name : "none";
		// The four static wheel values are joined with no separator: 1, 0, 3 and 7 print as
		// "1037".
		Console.WriteLine(paso + ": hotspots " + Lista(hotspots) + " (gone: " + Lista(idos) + "); zoom shown: " + zoom
			+ "; wheels " + controllerBagKey.button1Value + controllerBagKey.button2Value + controllerBagKey.button3Value + controllerBagKey.button4Value);
	}

	static string Lista(List<string> nombres) {
		// An empty list prints "none" instead of an empty string.
		return nombres.Count > 0 ? string.Join(", ", nombres) : "none";
	}
}
