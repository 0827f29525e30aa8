/*
 * Tests the level controllers through Escena. Each test shows or hides close-ups and patch objects
 * by hand, as clicks elsewhere would, runs a frame, and checks which hotspot colliders, layer
 * objects and exits the controller turns on. Later tests cover the switch between a room's two
 * views, opening and leaving a close-up, and the back key.
 */
using UnityEngine;
using Xunit;
using static Escena;

// The rooms, their two views, the close-ups and the back key.
public class NivelesTests {
	/// <summary>
	/// Shows the four hotspots and the cushion that the scene starts with, then sends Start.
	/// </summary>
	static ControladorNivel02 Nivel02(Escena e) {
		ControladorNivel02 n = e.Script<ControladorNivel02>();
		Mostrar(n.RoperoCollider, n.MiniBarCollider, n.DVDCollider, n.SofaCollider, n.SofaCojin);
		e.Iniciar();
		return n;
	}

	static bool HotspotsNivel02(ControladorNivel02 n) {
		return Clicable(n.RoperoCollider) && Clicable(n.MiniBarCollider) && Clicable(n.DVDCollider) && Clicable(n.SofaCollider);
	}

	[Fact]
	public void ControladorNivel02_HotspotsCapasLlaveYSalida() {
		Escena e = new Escena();
		ControladorNivel02 n = Nivel02(e);
		// The sofa close-up is opened with the cushion gone. A frame must then switch off all four
		// hotspots and show the cushion layer.
		Mostrar(n.zoomSofa);
		Ocultar(n.SofaCojin);
		e.Cuadros();
		Assert.False(Clicable(n.RoperoCollider) || Clicable(n.MiniBarCollider) || Clicable(n.DVDCollider) || Clicable(n.SofaCollider));
		Assert.True(n.nivelCojin.activeSelf);

		Ocultar(n.zoomSofa);
		// Closing the close-up with the DVD, the wardrobe and a stored key brings the hotspots
		// back. It also shows the matching layers and the key and door colliders.
		Mostrar(n.zoomDVDAbierto, n.RoperoAbierto, n.llavePuertaAlmacenada);
		e.Cuadros();
		Assert.True(HotspotsNivel02(n));
		Assert.True(n.nivelDVDAbierto.activeSelf && n.nivelRoperoAbierto.activeSelf);
		Assert.True(n.llavePuertaAlmacenadaCollider.activeSelf && n.PuertaCollider.activeSelf);

		Mostrar(n.zoomPuerta, n.puertaAbierta);
		e.Cuadros();
		// While the door close-up is open, the door collider is off and the sofa can't be clicked.
		// The open-door layer appears only after the close-up closes, and from then on the
		// hotspots stay off.
		Assert.False(n.PuertaCollider.activeSelf || Clicable(n.SofaCollider) || n.nivelPuertaAbierta.activeSelf);

		Ocultar(n.zoomPuerta, n.puertaAbierta);
		e.Cuadros();
		Assert.True(n.nivelPuertaAbierta.activeSelf);
		Assert.False(n.PuertaCollider.activeSelf || Clicable(n.RoperoCollider) || Clicable(n.DVDCollider));
	}

	[Fact]
	public void ControladorNivel02_FalloDelTecladoPasaAResetUnaVezPorApertura() {
		Escena e = new Escena();
		ControladorNivel02 n = Nivel02(e);
		// "failed" alone stays as it is. Opening the DVD close-up turns it into "reset" once; a
		// second failure while it is open stays, and only closing and reopening resets it again.
		controllerCalculadora.claveDigitada = "failed";
		e.Cuadros();
		Assert.Equal("failed", controllerCalculadora.claveDigitada);

		Mostrar(n.zoomDVD);
		e.Cuadros();
		Assert.Equal("reset", controllerCalculadora.claveDigitada);
		Assert.False(Clicable(n.DVDCollider));

		controllerCalculadora.claveDigitada = "failed";
		e.Cuadros();
		Assert.Equal("failed", controllerCalculadora.claveDigitada);

		Ocultar(n.zoomDVD);
		e.Cuadros();
		Mostrar(n.zoomDVD);
		e.Cuadros();
		Assert.Equal("reset", controllerCalculadora.claveDigitada);
	}

	[Fact]
	public void ControllerNivel03_CollidersCapasResetYSalida() {
		Escena e = new Escena();
		controllerNivel03 n = e.Script<controllerNivel03>();
		Mostrar(n.martilloCollider);
		// The hammer's collider starts switched off, and a failed code is set before Start.
		n.martilloCollider.GetComponent<BoxCollider2D>().enabled = false;
		controllerCalculadora.claveDigitada = "failed";
		e.Iniciar();
		e.Cuadros();
		Assert.True(Activos(n.nivelColliders));

		Mostrar(n.nivelZooms[2], n.martilloAlmacenado, n.paredRotaConAbrelatas, n.lataAbierto);
		e.Cuadros();
		Assert.True(Ninguno(n.nivelColliders));
		Assert.True(n.nivelMartillo.activeSelf && Clicable(n.martilloCollider) && n.nivelParedRotaConAbrelatas.activeSelf && n.nivelLataAbierto.activeSelf);

		// The wall without the can opener replaces the wall-with-opener layer once the close-up
		// closes.
		Mostrar(n.paredRotaSinAbrelatas);
		Ocultar(n.nivelZooms[2]);
		e.Cuadros();
		Assert.True(Activos(n.nivelColliders));
		Assert.True(n.nivelParedRotaSinAbrelatas.activeSelf && !n.nivelParedRotaConAbrelatas.activeSelf);

		// The keypad door close-up turns "failed" into "reset". The open-door layer waits until
		// every close-up is hidden.
		Mostrar(n.tecladoPuerta, n.zoomTeclado, n.zoomPuertaAbierta);
		e.Cuadros();
		Assert.Equal("reset", controllerCalculadora.claveDigitada);
		Assert.False(n.nivelPuertaAbierta.activeSelf);

		Ocultar(n.tecladoPuerta, n.zoomTeclado, n.zoomPuertaAbierta);
		e.Cuadros();
		Assert.True(n.nivelPuertaAbierta.activeSelf);
		Assert.True(Ninguno(n.nivelColliders));
	}

	static controllerNivel04 Nivel04(Escena e) {
		controllerNivel04 n = e.Script<controllerNivel04>();
		// The calculator close-up is the other view's first close-up, so opening it counts as a
		// close-up of that view.
		n.zoomCalculatora = n.nivelOtherZooms[0];
		Mostrar(n.nivelMain, n.parcheCabezaMartillo, n.parcheMangoMartillo, n.parcheToalla);
		e.Iniciar();
		return n;
	}

	[Fact]
	public void ControllerNivel04_DosVistasCapasResetYSalida() {
		Escena e = new Escena();
		controllerNivel04 n = Nivel04(e);
		e.Cuadros();
		Assert.True(Activos(n.nivelMainColliders) && Ninguno(n.nivelOtherColliders));

		Mostrar(n.nivelMainZooms[0]);
		// Hiding the hammer-head and towel patches brings up their layers.
		Ocultar(n.parcheCabezaMartillo, n.parcheToalla);
		e.Cuadros();
		Assert.True(Ninguno(n.nivelMainColliders));
		Assert.True(n.nivelCabezaMartillo.activeSelf && n.nivelToalla.activeSelf);

		Ocultar(n.nivelMainZooms[0], n.nivelMain, n.parcheMangoMartillo);
		// Switching to the other view must enable only that view's colliders.
		Mostrar(n.nivelOther, n.zoomComputadoraCodigo, n.zoomCalculadoraVacia);
		controllerCalculadora.claveDigitada = "failed";
		e.Cuadros();
		Assert.True(Activos(n.nivelOtherColliders) && Ninguno(n.nivelMainColliders));
		Assert.True(n.nivelMangoMartillo.activeSelf && n.nivelComputadora.activeSelf && n.nivelCalculadora.activeSelf);

		// Opening the calculator close-up turns the failed code into "reset" and hides the other
		// view's colliders.
		Mostrar(n.zoomCalculatora);
		e.Cuadros();
		Assert.Equal("reset", controllerCalculadora.claveDigitada);
		Assert.True(Ninguno(n.nivelOtherColliders));

		Ocultar(n.zoomCalculatora, n.nivelOther);
		Mostrar(n.nivelMain, n.zoomPortilla, n.zoomPuertaAbierta);
		e.Cuadros();
		Assert.False(n.nivelPuertaAbierta.activeSelf);

		Ocultar(n.zoomPortilla, n.zoomPuertaAbierta);
		e.Cuadros();
		Assert.True(n.nivelPuertaAbierta.activeSelf);
		Assert.True(Ninguno(n.nivelMainColliders) && Ninguno(n.nivelOtherColliders));
	}

	[Fact]
	public void ControllerNivel04_MascaraYBotella() {
		Escena e = new Escena();
		controllerNivel04 n = Nivel04(e);
		// The mask-and-bottle layer depends on which patches show. The broken patch alone gives
		// the layer with both; the mask patch too gives the bottle-only layer; the bottle patch
		// too gives the layer with neither.
		Mostrar(n.parcheMascaraBotellaRoto);
		e.Cuadros();
		Assert.True(n.nivelMascaraBotella.activeSelf);

		Mostrar(n.parcheMascara);
		e.Cuadros();
		Assert.True(n.nivelSoloBotella.activeSelf && !n.nivelMascaraBotella.activeSelf);

		Mostrar(n.parcheBotella);
		e.Cuadros();
		Assert.True(n.nivelNiMascaraNiBotella.activeSelf && !n.nivelSoloBotella.activeSelf);
	}

	static controlladorNivel05 Nivel05(Escena e) {
		controlladorNivel05 n = e.Script<controlladorNivel05>();
		// The light controller sits on its own object, and the switch built later is linked to it.
		n.controllerLuz = e.Script<controlladorLuz>();
		Mostrar(n.nivelMain);
		return n;
	}

	[Fact]
	public void ControlladorNivel05_VistasLuzYSalida() {
		Escena e = new Escena();
		controlladorNivel05 n = Nivel05(e);
		manageLuz interruptor = e.Script<manageLuz>();
		interruptor.controllador = n.controllerLuz;
		e.Iniciar();
		e.Cuadros();
		Assert.True(Activos(n.nivelMainColliders) && Ninguno(n.nivelOtherColliders) && n.ganchoLamparaCollider.activeSelf);

		Mostrar(n.nivelMainZooms[1]);
		e.Cuadros();
		Assert.True(Ninguno(n.nivelMainColliders));
		// With close-up 1 open, the lamp hook's collider is off. It stays off after the switch is
		// clicked and the close-up closes, even though the main colliders return.
		Assert.False(n.ganchoLamparaCollider.activeSelf);

		Clic(interruptor);
		Ocultar(n.nivelMainZooms[1]);
		e.Cuadros();
		Assert.True(Activos(n.nivelMainColliders));
		Assert.False(n.ganchoLamparaCollider.activeSelf);

		Ocultar(n.nivelMain);
		Mostrar(n.nivelOther);
		e.Cuadros();
		Assert.True(Activos(n.nivelOtherColliders) && Ninguno(n.nivelMainColliders));

		Ocultar(n.nivelOther);
		Mostrar(n.nivelMain, n.zoomPuertaAbierta, n.zoomCodigo);
		e.Cuadros();
		Assert.False(n.nivelPuertaAbierta.activeSelf);

		Ocultar(n.zoomPuertaAbierta, n.zoomCodigo);
		e.Cuadros();
		Assert.True(n.nivelPuertaAbierta.activeSelf && Ninguno(n.nivelMainColliders));
	}

	[Fact]
	public void ControlladorNivel05_CapasDelMuebleBaulYCabrestante() {
		Escena e = new Escena();
		controlladorNivel05 n = Nivel05(e);
		e.Iniciar();
		Mostrar(n.zoomMueblePuertaDerechaAbierta);
		e.Cuadros();
		Assert.True(n.nivelMueblePuertaDerechaAbierta.activeSelf);
		Mostrar(n.zoomMueblePuertasAbiertas);
		e.Cuadros();
		Assert.True(n.nivelMueblePuertasAbiertas.activeSelf);

		Ocultar(n.nivelMain);
		// The open trunk hides the closed-trunk layer and shows the one with weights. The empty
		// and weights layers go off, while the hook layers stay on.
		Mostrar(n.nivelOther, n.zoomBaulAbierto, n.nivelBaulCerrado, n.zoomCabrestante, n.parcheGancho, n.parcheGanchoCandado,
			n.nivelVacio, n.nivelGancho, n.nivelGanchoCandado, n.nivelPesas);
		e.Cuadros();
		Assert.True(n.nivelBaulAbiertoPesas.activeSelf && !n.nivelBaulCerrado.activeSelf);
		Assert.False(n.nivelVacio.activeSelf || n.nivelPesas.activeSelf);
		Assert.True(n.nivelGancho.activeSelf && n.nivelGanchoCandado.activeSelf);

		// The empty-trunk patch takes the weights layer away.
		Mostrar(n.parcheBaulVacio);
		e.Cuadros();
		Assert.False(n.nivelBaulAbiertoPesas.activeSelf);
	}

	[Fact]
	public void Swap_nivel_MuestraElDestinoYOcultaElOrigen() {
		Escena e = new Escena();
		swap_nivel swap = e.Script<swap_nivel>();
		Mostrar(swap.nivelOrigin);
		Clic(swap);
		Assert.True(swap.nivelDestination.activeSelf);
		Assert.False(swap.nivelOrigin.activeSelf);
	}

	static zoomMainNivel PrimerPlano(Escena e, out salirZoomMainNivel salir) {
		zoomMainNivel zoom = e.Script<zoomMainNivel>();
		// The camera carries a BackMenuPressed that goes to "menu". The exit button's script gets
		// the close-up image, the swap button and the camera.
		zoom.camara.AddComponent<BackMenuPressed>().nivelMenu = "menu";
		Mostrar(zoom.nivelSwapButton, zoom.camara);
		salir = zoom.backButton.AddComponent<salirZoomMainNivel>();
		salir.padre = zoom.zoomImagen;
		salir.swapNivelButton = zoom.nivelSwapButton;
		salir.camara = zoom.camara;
		return zoom;
	}

	[Fact]
	public void ZoomMainNivel_SalirZoomMainNivel_AbrenYDejanElPrimerPlano() {
		Escena e = new Escena();
		zoomMainNivel zoom = PrimerPlano(e, out salirZoomMainNivel salir);
		Clic(zoom);
		Assert.True(zoom.zoomImagen.activeSelf && zoom.backButton.activeSelf);
		// While a close-up is open, the swap button is hidden and the back script is disabled.
		Assert.False(zoom.nivelSwapButton.activeSelf || zoom.camara.GetComponent<BackMenuPressed>().enabled);

		Clic(salir);
		Assert.False(zoom.zoomImagen.activeSelf || zoom.backButton.activeSelf);
		Assert.True(zoom.nivelSwapButton.activeSelf && zoom.camara.GetComponent<BackMenuPressed>().enabled);
	}

	[Fact]
	public void BackMenuPressed_LaTeclaAtrasLlevaAlMenuSalvoEnUnPrimerPlano() {
		Escena e = new Escena();
		zoomMainNivel zoom = PrimerPlano(e, out salirZoomMainNivel salir);
		Application.loadedLevelName = null;
		// Escape counts as pressed on every frame; finally clears it so later tests see no key.
		Input.keyDownThisFrame = KeyCode.Escape;
		try {
			Clic(zoom);
			e.Cuadros();
			// With the close-up open, the back key loads nothing. After leaving, the next frame
			// loads "menu".
			Assert.Null(Application.loadedLevelName);

			Clic(salir);
			e.Cuadros();
			Assert.Equal("menu", Application.loadedLevelName);
		} finally {
			Input.keyDownThisFrame = KeyCode.None;
		}
	}
}
