/*
 * Checks the puzzle items and one-shot hotspots of the scene against a test-built `Escena`. Each
 * test gets components through `Script`, sets up state with `Mostrar` and `Ocultar`, drives input
 * with `Clic` or `SendMessage`, and advances frames with `Cuadros`. The assertions then read
 * `activeSelf`, `Clicable` and sound state. The `Portilla` and `Mueble` helpers wire several
 * scripts to share the same objects, so that one component's changes are visible to another.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Escena;

// The inventory items and the hotspots.
public class ObjetosTests {
	[Fact]
	public void ManagePapel_SeleccionaYDeselecciona() {
		Escena e = new Escena();
		managePapel papel = e.Script<managePapel>();
		// Only the inactive item is shown at the start, so the first click selects it and the
		// second click has to restore exactly that starting state.
		Mostrar(papel.itemInactive);
		Clic(papel);
		Assert.True(papel.itemActive.activeSelf && papel.itemZoom.activeSelf && !papel.itemInactive.activeSelf);
		Clic(papel);
		Assert.False(papel.itemActive.activeSelf || papel.itemZoom.activeSelf || !papel.itemInactive.activeSelf);
	}

	[Fact]
	public void MojarToalla_ToallaYBotellaHacenLaToallaMojadaUnaVez() {
		Escena e = new Escena();
		MojarToalla mojar = e.Script<MojarToalla>();
		// With only the towel selected, the wet towel must not appear; the bottle has to be
		// selected too.
		Mostrar(mojar.toallaSelect, mojar.itemToalla, mojar.itemBotella);
		e.Cuadros();
		Assert.False(mojar.toallaMojadaStored.activeSelf || mojar.itemSound.isPlaying);

		// Once both are selected, a single frame stores the wet towel and hides both source items.
		Mostrar(mojar.botellaSelect);
		e.Cuadros();
		Assert.True(mojar.toallaMojadaStored.activeSelf && mojar.toallaMojadaCollider.activeSelf && mojar.itemSound.isPlaying);
		Assert.False(mojar.itemToalla.activeSelf || mojar.itemBotella.activeSelf);

		// Showing the towel again afterwards must not consume it a second time, so the combination
		// happens only once.
		Mostrar(mojar.itemToalla);
		e.Cuadros();
		Assert.True(mojar.itemToalla.activeSelf);
	}

	[Fact]
	public void UnesPiezasMartillo_EnableCabezaMartilloConToalla_ArmanElMartillo() {
		Escena e = new Escena();
		unesPiezasMartillo martillo = e.Script<unesPiezasMartillo>();
		enableCabezaMartilloConToalla parches = e.Script<enableCabezaMartilloConToalla>();
		// While the plain head patch is shown, the head-with-towel patch stays visible even though
		// the hammer is not yet built.
		Mostrar(martillo.cabezaMartilloSelect, martillo.itemCabezaMartillo, martillo.itemMangoMartillo, parches.parcheCabezaMartillo, parches.parcheCabezaMartilloToalla);
		e.Cuadros();
		Assert.False(martillo.martilloCompletoStored.activeSelf);
		Assert.True(parches.parcheCabezaMartilloToalla.activeSelf);

		// Selecting the handle builds the hammer, and hiding the plain head patch in the same
		// frame makes the towel patch go away.
		Mostrar(martillo.mangoMartilloSelect);
		Ocultar(parches.parcheCabezaMartillo);
		e.Cuadros();
		Assert.True(martillo.martilloCompletoStored.activeSelf && martillo.martilloCompletoCollider.activeSelf && martillo.itemSound.isPlaying);
		Assert.False(martillo.itemCabezaMartillo.activeSelf || martillo.itemMangoMartillo.activeSelf || parches.parcheCabezaMartilloToalla.activeSelf);

		Mostrar(martillo.itemMangoMartillo);
		e.Cuadros();
		Assert.True(martillo.itemMangoMartillo.activeSelf);
	}

	/// <summary>
	/// Builds a `limpiarPortilla` on the porthole collider and points it at the same selected-towel
	/// object that `EnablePortillaCollider` uses. It then starts the scene and runs one frame, so
	/// the porthole is clickable before the caller drags.
	/// </summary>
	static limpiarPortilla Portilla(Escena e, out EnablePortillaCollider habilitar) {
		habilitar = e.Script<EnablePortillaCollider>();
		Mostrar(habilitar.itemTarjetaCollider);
		limpiarPortilla limpiar = habilitar.portillaCollider.AddComponent<limpiarPortilla>();
		limpiar.itemToallaMojataSelecta = habilitar.itemToallaMojataSelecta;
		limpiar.itemToallaMoajada = e.Objeto("itemToallaMoajada");
		limpiar.toallaParaLimpiar = e.Objeto("toallaParaLimpiar", false);
		limpiar.parchePortillaLimpia = e.Objeto("parchePortillaLimpia", false);
		// `Alfa` reads the clean-porthole patch's colour through this `SpriteRenderer`, so it has
		// to exist before any drag.
		limpiar.parchePortillaLimpia.AddComponent<SpriteRenderer>();
		Mostrar(habilitar.itemToallaMojataSelecta);
		e.Iniciar();
		e.Cuadros();
		return limpiar;
	}

	static float Alfa(limpiarPortilla limpiar) {
		return limpiar.parchePortillaLimpia.GetComponent<SpriteRenderer>().color.a;
	}

	/// <summary>
	/// Simulates one press, `arrastres` drags and one release, which is the same message order that
	/// mouse input gives.
	/// </summary>
	static void Limpiar(limpiarPortilla limpiar, int arrastres) {
		limpiar.gameObject.SendMessage("OnMouseDown");
		for (int i = 0; i < arrastres; i++) {
			limpiar.gameObject.SendMessage("OnMouseDrag");
		}
		limpiar.gameObject.SendMessage("OnMouseUp");
	}

	[Fact]
	public void LimpiarPortilla_LaToallaMojadaLimpiaYAbreLaPuertaDeLaTarjeta() {
		Escena e = new Escena();
		limpiarPortilla limpiar = Portilla(e, out EnablePortillaCollider habilitar);
		Assert.True(Clicable(habilitar.portillaCollider));

		limpiar.gameObject.SendMessage("OnMouseDown");
		Assert.True(limpiar.toallaParaLimpiar.activeSelf && limpiar.parchePortillaLimpia.activeSelf);
		// Pressing shows the towel and the clean patch at alpha 0, and each drag adds 0.01.
		Assert.Equal(0f, Alfa(limpiar));
		limpiar.gameObject.SendMessage("OnMouseDrag");
		Assert.Equal(0.01f, Alfa(limpiar));
		// 101 drags in total take alpha to about 1.01, past the ≥ 1 threshold at which release
		// uses up the towel.
		for (int i = 0; i < 100; i++) {
			limpiar.gameObject.SendMessage("OnMouseDrag");
		}
		limpiar.gameObject.SendMessage("OnMouseUp");
		Assert.True(Alfa(limpiar) >= 1f);
		Assert.False(limpiar.toallaParaLimpiar.activeSelf || limpiar.itemToallaMojataSelecta.activeSelf || limpiar.itemToallaMoajada.activeSelf);

		// Only after the clean zoom is shown does the next frame enable the card door collider.
		Mostrar(habilitar.zoomPortillaLimpia);
		e.Cuadros();
		Assert.True(habilitar.PuertaTarjetaCollider.activeSelf);

		// The door hotspot is wired to the same porthole collider and zoom, so the click can be
		// seen hiding them.
		openZoomPuertaTarjeta puerta = habilitar.PuertaTarjetaCollider.AddComponent<openZoomPuertaTarjeta>();
		puerta.zoomPuertaTarjeta = e.Objeto("zoomPuertaTarjeta", false);
		puerta.portillaCollider = habilitar.portillaCollider;
		puerta.zoomPortillaLimpia = habilitar.zoomPortillaLimpia;
		Clic(puerta);
		Assert.True(puerta.zoomPuertaTarjeta.activeSelf);
		Assert.False(habilitar.portillaCollider.activeSelf || habilitar.zoomPortillaLimpia.activeSelf);
	}

	[Fact]
	public void LimpiarPortilla_SoltarAntesGuardaLaToallaYElAlfa() {
		Escena e = new Escena();
		limpiarPortilla limpiar = Portilla(e, out EnablePortillaCollider habilitar);
		// Releasing after 60 drags (alpha 0.60) gives the towel back and hides only the cleaning
		// towel.
		Limpiar(limpiar, 60);
		Assert.True(limpiar.itemToallaMojataSelecta.activeSelf && limpiar.itemToallaMoajada.activeSelf);
		Assert.False(limpiar.toallaParaLimpiar.activeSelf);

		// Alpha is kept across releases: 60 + 39 = 99 drags is still below 1, and two more (101)
		// reach it and consume the wet towel.
		Limpiar(limpiar, 39);
		Assert.True(limpiar.itemToallaMoajada.activeSelf);
		Limpiar(limpiar, 2);
		Assert.False(limpiar.itemToallaMoajada.activeSelf);
	}

	[Fact]
	public void UsarTarjetaConMascara_LaTarjetaSeDeslizaYAbreLaPuerta() {
		Escena e = new Escena();
		usarTarjetaConMascara usar = e.Script<usarTarjetaConMascara>();
		Mostrar(usar.backBoton);
		usar.final_pos_x = 3f;
		usar.final_pos_y = 4f;
		usar.velocidad = 2f;
		Time.deltaTime = 0.5f;
		e.Iniciar();
		Clic(usar);
		e.Cuadros();
		// Clicking without the active card selected does nothing: no slide and no sound.
		Assert.False(usar.tarjetaInactive.activeSelf || usar.itemSound.isPlaying);

		Mostrar(usar.tarjetaActive);
		Clic(usar);
		// With speed 2 and deltaTime 0.5, each frame covers one unit. The target (3, 4) lies 5
		// units from the origin, so four frames give (2.4, 3.2), four fifths of the way. During
		// the slide the back button is blocked.
		e.Cuadros(4);
		Assert.Equal(2.4, usar.tarjetaInactive.transform.localPosition.x, 4);
		Assert.Equal(3.2, usar.tarjetaInactive.transform.localPosition.y, 4);
		Assert.False(Clicable(usar.backBoton) || usar.zoomDoorOpened.activeSelf || usar.tarjetaActive.activeSelf);

		// The fifth frame reaches the target. It opens the door zoom, frees the back button and
		// disables the card's collider and this hotspot.
		e.Cuadros();
		Assert.True(usar.zoomDoorOpened.activeSelf && Clicable(usar.backBoton) && usar.itemSound.isPlaying);
		Assert.False(usar.tarjetaInactive.activeSelf || usar.tarjetaCollider.GetComponent<BoxCollider2D>().enabled || Clicable(usar.gameObject));
	}

	[Fact]
	public void AbreBaulYRecogeCandado_LlaveYCandadoSeDeslizan() {
		Escena e = new Escena();
		abreBaulYRecogeCandado baul = e.Script<abreBaulYRecogeCandado>();
		Mostrar(baul.llaveActive, baul.originCollider, baul.backBoton);
		baul.llaveFinalPos_x = 1f;
		baul.candadoFinalPos_x = 2f;
		// Speed 1 and deltaTime 1 move one unit per frame, so the key (target x 1) and then the
		// padlock (target x 2) finish over the next frames.
		baul.velocidad = 1f;
		Time.deltaTime = 1f;
		e.Iniciar();
		Clic(baul);
		// The click alone, before any frame, already blocks the back button and hides the active
		// key.
		Assert.False(Clicable(baul.backBoton) || baul.llaveActive.activeSelf);

		e.Cuadros();
		Assert.True(baul.candadoAlmacenado.activeSelf);
		Assert.False(baul.llaveInactive.activeSelf || Clicable(baul.originCollider));

		// After the second frame the padlock is still sliding, so the new zoom and its collider
		// stay hidden until the third frame puts it at x 2.
		e.Cuadros();
		Assert.False(baul.newZoomToOpen.activeSelf || baul.candadoSelectoCollider.activeSelf);
		e.Cuadros();
		Assert.Equal(2f, baul.candadoAlmacenado.transform.localPosition.x);
		Assert.True(baul.newZoomToOpen.activeSelf && baul.candadoSelectoCollider.activeSelf && Clicable(baul.backBoton));
	}

	[Fact]
	public void ControllerCabrastante_CadaParcheAbreElSiguiente() {
		Escena e = new Escena();
		controllerCabrastante cabrestante = e.Script<controllerCabrastante>();
		// Each patch in the chain is shown at first, and hiding one enables the next collider. The
		// pesas patch being hidden in turn hides the hook-and-padlock patch.
		Mostrar(cabrestante.parcheVacio, cabrestante.parcheGancho, cabrestante.parcheGanchoCandado, cabrestante.parchePesas);
		e.Cuadros();
		Assert.False(cabrestante.candadoCollider.activeSelf || cabrestante.pesasCollider.activeSelf || cabrestante.tapaCollider.activeSelf);

		Ocultar(cabrestante.parcheVacio);
		e.Cuadros();
		Assert.True(cabrestante.candadoCollider.activeSelf);
		Assert.False(cabrestante.pesasCollider.activeSelf);

		Ocultar(cabrestante.parcheGancho);
		e.Cuadros();
		Assert.True(cabrestante.pesasCollider.activeSelf && cabrestante.parcheGanchoCandado.activeSelf);
		Assert.False(cabrestante.tapaCollider.activeSelf);

		Ocultar(cabrestante.parchePesas);
		e.Cuadros();
		Assert.True(cabrestante.tapaCollider.activeSelf);
		Assert.False(cabrestante.parcheGanchoCandado.activeSelf);
	}

	[Theory]
	[InlineData(typeof(openNextZoom))]
	[InlineData(typeof(openZoomTapa))]
	[InlineData(typeof(openZoomBaulAbiertoPesas))]
	[InlineData(typeof(puertaAbierta))]
	[InlineData(typeof(muestraSofaLibro))]
	[InlineData(typeof(SofaCojinClick))]
	[InlineData(typeof(MuestraDVDPuertaAbierta))]
	[InlineData(typeof(descubreMaleta))]
	[InlineData(typeof(girarMaleta))]
	[InlineData(typeof(zoomMaletaLlave))]
	public void HotspotsDeUnSoloUso_MuestranLoSuyoYSeVan(Type tipo) {
		Escena e = new Escena();
		// `Script` is generic over the hotspot type, so it is reached by reflection with the
		// argument 2.
		MonoBehaviour hotspot = (MonoBehaviour)typeof(Escena).GetMethod("Script").MakeGenericMethod(tipo).Invoke(e, new object[] { 2 });
		// Every public field of the hotspot is read as either a `GameObject` or a `GameObject[]`.
		// A field of any other type makes the cast throw.
		GameObject[] revela = tipo.GetFields().SelectMany(campo => campo.GetValue(hotspot) as GameObject[] ?? new[] { (GameObject)campo.GetValue(hotspot) }).ToArray();
		Clic(hotspot);
		Assert.All(revela, objeto => Assert.True(objeto.activeSelf));
		Assert.False(Clicable(hotspot.gameObject));

		// With everything hidden again, a second click must reveal nothing, because the first
		// click already made the hotspot unclickable.
		Ocultar(revela);
		Clic(hotspot);
		Assert.True(Ninguno(revela));
	}

	static openMueblePuertaIzquierda Mueble(Escena e, out openMueblePuertaDerecha derecha) {
		derecha = e.Script<openMueblePuertaDerecha>();
		openMueblePuertaIzquierda izquierda = e.Script<openMueblePuertaIzquierda>();
		// Both door scripts now hold the same three zoom objects, so one door's click can change
		// what the other door's click sees.
		izquierda.zoomPuertaIzquierdaAbierta = derecha.zoomPuertaIzquierdaAbierta;
		izquierda.zoomPuertaDerechaAbierta = derecha.zoomPuertaDerechaAbierta;
		izquierda.zoomPuertasAbiertas = derecha.zoomPuertasAbiertas;
		return izquierda;
	}

	[Fact]
	public void OpenMueblePuertaDerecha_OpenMueblePuertaIzquierda_DerechaYLuegoIzquierda() {
		Escena e = new Escena();
		openMueblePuertaIzquierda izquierda = Mueble(e, out openMueblePuertaDerecha derecha);
		Clic(derecha);
		Assert.True(derecha.zoomPuertaDerechaAbierta.activeSelf && derecha.gafasCollider.activeSelf);
		Assert.False(derecha.gameObject.activeSelf || derecha.zoomPuertasAbiertas.activeSelf);

		Clic(izquierda);
		Assert.True(derecha.zoomPuertasAbiertas.activeSelf && izquierda.llaveCollider.activeSelf);
		Assert.False(izquierda.gameObject.activeSelf || izquierda.zoomPuertaIzquierdaAbierta.activeSelf);
	}

	[Fact]
	public void OpenMueblePuertaDerecha_OpenMueblePuertaIzquierda_IzquierdaYLuegoDerecha() {
		Escena e = new Escena();
		openMueblePuertaIzquierda izquierda = Mueble(e, out openMueblePuertaDerecha derecha);
		Clic(izquierda);
		Assert.True(izquierda.zoomPuertaIzquierdaAbierta.activeSelf && izquierda.llaveCollider.activeSelf);
		Assert.False(izquierda.gameObject.activeSelf || derecha.zoomPuertasAbiertas.activeSelf);

		// When the left door opened first, clicking the right door shows the both-open zoom
		// instead of the right-only zoom, and the right hotspot stays active.
		Clic(derecha);
		Assert.True(derecha.zoomPuertasAbiertas.activeSelf && derecha.gafasCollider.activeSelf && derecha.gameObject.activeSelf);
		Assert.False(derecha.zoomPuertaDerechaAbierta.activeSelf);
	}
}
