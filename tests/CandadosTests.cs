/*
 * Tests the number, calculator, letter and symbol locks through Escena. Each helper builds a
 * controller and its wheels, keys or dials, wires them as a scene would, and then sends Start.
 * Each test turns pieces one click and one frame at a time, then checks which digit, letter or
 * symbol objects show, the controllers' static values and the close-ups. The values live in static
 * fields, so they outlast a test; Escena runs the tests one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Escena;

// The number, calculator, letter and symbol locks.
public class CandadosTests {
	/// <summary>
	/// Controllers hold the pieces' GameObjects, so this maps each script to its object.
	/// </summary>
	static GameObject[] Objetos(Component[] scripts) {
		return scripts.Select(script => script.gameObject).ToArray();
	}

	/// <summary>
	/// Each turn is one click followed by one frame, so Update sees a click before the next one
	/// arrives.
	/// </summary>
	static void Girar(Escena e, Component rueda, int veces) {
		for (int i = 0; i < veces; i++) {
			Clic(rueda);
			e.Cuadros();
		}
	}

	/// <summary>
	/// Sets the combination to "1037", shows the lock close-up that the scene starts with, and
	/// gives each wheel nine digit objects and a number from 1 to 4.
	/// </summary>
	static manageKeybutton[] Maleta(Escena e, out controllerBagKey candado) {
		candado = e.Script<controllerBagKey>(0);
		candado.correctKey = "1037";
		Mostrar(candado.zoomOut);
		manageKeybutton[] ruedas = new manageKeybutton[4];
		for (int i = 0; i < 4; i++) {
			ruedas[i] = e.Script<manageKeybutton>(9);
			ruedas[i].keyButtonNumber = i + 1;
		}
		candado.keyButtons = Objetos(ruedas);
		// Start runs only after all fields are linked.
		e.Iniciar();
		return ruedas;
	}

	[Fact]
	public void ManageKeybutton_ControllerBagKey_LaClaveCorrectaAbreLaMaleta() {
		Escena e = new Escena();
		manageKeybutton[] ruedas = Maleta(e, out controllerBagKey candado);
		// Wheel 1 gets one turn, wheel 3 three and wheel 4 seven, while wheel 2 stays at 0. That
		// makes 1, 0, 3, 7, which matches "1037".
		Girar(e, ruedas[0], 1);
		Girar(e, ruedas[2], 3);
		Girar(e, ruedas[3], 7);
		e.Cuadros();
		// After seven turns, numbers[6] shows and numbers[5] is hidden, so the shown object's
		// index is the value minus one.
		Assert.True(ruedas[3].numbers[6].activeSelf && !ruedas[3].numbers[5].activeSelf);
		Assert.True(candado.zoomIn.activeSelf);
		Assert.False(candado.zoomOut.activeSelf);
		// Once the lock opens, no wheel stays clickable.
		Assert.DoesNotContain(candado.keyButtons, Clicable);
	}

	[Fact]
	public void ManageKeybutton_ResetBagKey_ClaveErroneaVueltaYReset() {
		Escena e = new Escena();
		manageKeybutton[] ruedas = Maleta(e, out controllerBagKey candado);
		Girar(e, ruedas[0], 1);
		Girar(e, ruedas[2], 3);
		// Six turns on wheel 4 give 1036, which is wrong, so the lock must stay closed.
		Girar(e, ruedas[3], 6);
		// Ten turns on wheel 2 wrap it back to 0; the test expects a value of 0 with no digit
		// object shown.
		Girar(e, ruedas[1], 10);
		e.Cuadros();
		Assert.Equal(0, controllerBagKey.button2Value);
		Assert.True(Ninguno(ruedas[1].numbers));
		Assert.False(candado.zoomIn.activeSelf);
		Assert.True(candado.zoomOut.activeSelf);

		resetBagKey reset = e.Script<resetBagKey>();
		// Enlazar fills managerBoton1 to managerBoton4 with the four wheels.
		Enlazar(reset, "managerBoton", 1, ruedas);
		Clic(reset);
		Assert.Equal(0, controllerBagKey.button1Value + controllerBagKey.button3Value + controllerBagKey.button4Value);
		Assert.True(Ninguno(ruedas.SelectMany(rueda => rueda.numbers)));
	}

	/// <summary>
	/// Sets the unlock code to "2015" and builds four screen slots of ten digit objects each. Keys
	/// 0 to 9 each get all four slots as Numero1 to Numero4. The controller gets the keys' objects
	/// and their lit-button objects.
	/// </summary>
	static manageBotonCalculadora[] Calculadora(Escena e, out controllerCalculadora calculadora, out GameObject[][] pantalla) {
		calculadora = e.Script<controllerCalculadora>(0);
		calculadora.claveDesbloqueo = "2015";
		Mostrar(calculadora.zoomCalculadora);
		pantalla = new GameObject[4][];
		for (int i = 0; i < 4; i++) {
			pantalla[i] = e.Objetos("numero" + (i + 1), 10);
		}
		manageBotonCalculadora[] teclas = new manageBotonCalculadora[10];
		for (int i = 0; i < 10; i++) {
			// With length 0, a key's own GameObject[] fields get no objects; its screen slots come
			// through Enlazar instead.
			teclas[i] = e.Script<manageBotonCalculadora>(0);
			teclas[i].botonValue = i;
			Enlazar(teclas[i], "Numero", 1, pantalla);
		}
		calculadora.DisabilitarColliders = Objetos(teclas);
		calculadora.DisabilitarBotones = teclas.Select(tecla => tecla.botonEncendido).ToArray();
		Enlazar(calculadora, "DisabilitarNumeros", 1, pantalla);
		e.Iniciar();
		return teclas;
	}

	static void Teclear(Escena e, manageBotonCalculadora[] teclas, string clave) {
		foreach (char digito in clave) {
			// Each character picks its key: '2' clicks teclas[2].
			Girar(e, teclas[digito - '0'], 1);
		}
	}

	[Fact]
	public void ManageBotonCalculadora_ControllerCalculadora_LaClaveCorrectaDesbloquea() {
		Escena e = new Escena();
		manageBotonCalculadora[] teclas = Calculadora(e, out controllerCalculadora calculadora, out GameObject[][] pantalla);
		Teclear(e, teclas, "201");
		// After "201", slot 1 shows digit 2, slot 2 digit 0 and slot 3 digit 1, and key 2's light
		// is on.
		Assert.True(pantalla[0][2].activeSelf && pantalla[1][0].activeSelf && pantalla[2][1].activeSelf && teclas[2].botonEncendido.activeSelf);
		Assert.False(calculadora.zoomTarjetaAbilitada.activeSelf);

		Teclear(e, teclas, "5");
		Assert.True(calculadora.zoomTarjetaAbilitada.activeSelf);
		Assert.False(calculadora.zoomCalculadora.activeSelf);
		// The right fourth digit hides every key.
		Assert.True(Ninguno(calculadora.DisabilitarColliders));
	}

	[Fact]
	public void ControllerCalculadora_ClaveErroneaFallaYResetDevuelveLasTeclas() {
		Escena e = new Escena();
		manageBotonCalculadora[] teclas = Calculadora(e, out controllerCalculadora calculadora, out GameObject[][] pantalla);
		Teclear(e, teclas, "201");
		Assert.Equal("201", controllerCalculadora.claveDigitada);
		Teclear(e, teclas, "6");
		// A wrong fourth digit turns the typed code into "failed".
		Assert.Equal("failed", controllerCalculadora.claveDigitada);
		e.Cuadros();
		// One frame later, the keys, their lights and every screen digit are hidden.
		Assert.True(Ninguno(calculadora.DisabilitarColliders.Concat(calculadora.DisabilitarBotones).Concat(pantalla.SelectMany(slot => slot))));
		Assert.False(calculadora.zoomTarjetaAbilitada.activeSelf);

		// Writing "reset" by hand plays the level controller's part. A frame then empties the code
		// and brings the keys back.
		controllerCalculadora.claveDigitada = "reset";
		e.Cuadros();
		Assert.Equal("", controllerCalculadora.claveDigitada);
		Assert.True(Activos(calculadora.DisabilitarColliders));
	}

	[Fact]
	public void ResetCalculadora_ResetTeclado_ResetDVDKey_LimpianTeclasYPantalla() {
		Escena e = new Escena();
		manageBotonCalculadora[] teclas = Calculadora(e, out controllerCalculadora calculadora, out GameObject[][] pantalla);
		resetCalculadora calculadoraReset = e.Script<resetCalculadora>(0);
		calculadoraReset.managersBotones = teclas;
		Enlazar(calculadoraReset, "numero", 1, pantalla);
		resetTeclado teclado = e.Script<resetTeclado>();
		resetDVDKey dvd = e.Script<resetDVDKey>();
		// resetTeclado's fields start at managerBoton0 and take all ten keys. resetDVDKey's fields
		// start at managerBoton1 and take only keys 1 to 4.
		Enlazar(teclado, "managerBoton", 0, teclas);
		Enlazar(dvd, "managerBoton", 1, teclas[1], teclas[2], teclas[3], teclas[4]);

		// Each reset is tried after typing "20", and each must clear the code and put out key 2's
		// light.
		foreach (Component reset in new Component[] { calculadoraReset, teclado, dvd }) {
			Teclear(e, teclas, "20");
			Clic(reset);
			Assert.Equal("", controllerCalculadora.claveDigitada);
			Assert.False(teclas[2].botonEncendido.activeSelf);
		}
		// The DVD reset ran last and links only keys 1 to 4, so key 0's light and the slot-2 zero
		// stay on. resetCalculadora then clears everything.
		Assert.True(teclas[0].botonEncendido.activeSelf && pantalla[1][0].activeSelf);
		Clic(calculadoraReset);
		Assert.True(Ninguno(teclas.Select(tecla => tecla.botonEncendido).Concat(pantalla.SelectMany(slot => slot))));
	}

	/// <summary>
	/// Sets the code to "1201" and gives each wheel three letter objects.
	/// </summary>
	static manageComputadoraBoton[] Computadora(Escena e, out controllerLLaveComputadora llave) {
		llave = e.Script<controllerLLaveComputadora>(0);
		llave.llaveCorrecta = "1201";
		manageComputadoraBoton[] ruedas = new manageComputadoraBoton[4];
		for (int i = 0; i < 4; i++) {
			ruedas[i] = e.Script<manageComputadoraBoton>(3);
			ruedas[i].keyButtonNumber = i + 1;
		}
		llave.llaveBotones = Objetos(ruedas);
		e.Iniciar();
		return ruedas;
	}

	[Fact]
	public void ManageComputadoraBoton_ControllerLLaveComputadora_LasLetrasCorrectasAbren() {
		Escena e = new Escena();
		manageComputadoraBoton[] ruedas = Computadora(e, out controllerLLaveComputadora llave);
		// The turns 1, 2, 0 and 1 match "1201". The lock stays closed until the fourth wheel is
		// set.
		Girar(e, ruedas[0], 1);
		Girar(e, ruedas[1], 2);
		Assert.False(llave.zoomIn.activeSelf);
		Girar(e, ruedas[3], 1);
		e.Cuadros();
		Assert.True(llave.zoomIn.activeSelf);
		Assert.DoesNotContain(llave.llaveBotones, rueda => rueda.activeSelf || rueda.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void ManageComputadoraBoton_ResetComputadora_VueltaYReset() {
		Escena e = new Escena();
		manageComputadoraBoton[] ruedas = Computadora(e, out controllerLLaveComputadora llave);
		// Three turns on a three-letter wheel wrap it back to its first letter and value 0.
		Girar(e, ruedas[0], 3);
		Assert.True(ruedas[0].letras[0].activeSelf && !ruedas[0].letras[2].activeSelf);
		Assert.Equal(0, controllerLLaveComputadora.boton1Valor);

		Girar(e, ruedas[1], 2);
		resetComputadora reset = e.Script<resetComputadora>();
		Enlazar(reset, "managerBoton", 0, ruedas);
		Clic(reset);
		Assert.Equal(0, controllerLLaveComputadora.boton2Valor);
		Assert.All(ruedas, rueda => Assert.True(rueda.letras[0].activeSelf && !rueda.letras[2].activeSelf));
	}

	/// <summary>
	/// Sets the code to "102301" and builds six dials of four symbols, numbered 0 to 5. The
	/// glasses' code view is the same object as the lock's zoomOut.
	/// </summary>
	static manageCodigoBoton[] Codigo(Escena e, out controllerCodigo codigo, out muestraCodigo gafas) {
		codigo = e.Script<controllerCodigo>(0);
		codigo.llaveCorrecta = "102301";
		gafas = e.Script<muestraCodigo>();
		gafas.zoomCodigo = codigo.zoomOut;
		manageCodigoBoton[] diales = new manageCodigoBoton[6];
		for (int i = 0; i < 6; i++) {
			diales[i] = e.Script<manageCodigoBoton>(4);
			diales[i].buttonNumber = i;
		}
		codigo.llaveBotones = Objetos(diales);
		e.Iniciar();
		return diales;
	}

	[Fact]
	public void ManageCodigoBoton_ControllerCodigo_MuestraCodigo_ElCodigoConLasGafasAbre() {
		Escena e = new Escena();
		manageCodigoBoton[] diales = Codigo(e, out controllerCodigo codigo, out muestraCodigo gafas);
		// Without the glasses selected, a frame keeps the code view hidden.
		e.Cuadros();
		Assert.False(codigo.zoomOut.activeSelf);
		Mostrar(gafas.gafasSelect);
		// The turns 1, 0, 2, 3, 0, 1 match "102301". The view opens with the glasses, but the lock
		// waits for the last dial.
		Girar(e, diales[0], 1);
		Girar(e, diales[2], 2);
		Girar(e, diales[3], 3);
		Assert.True(codigo.zoomOut.activeSelf);
		Assert.False(codigo.zoomIn.activeSelf);
		Girar(e, diales[5], 1);
		e.Cuadros();
		Assert.True(codigo.zoomIn.activeSelf);
		Assert.DoesNotContain(codigo.llaveBotones, dial => dial.activeSelf || dial.GetComponent<BoxCollider2D>().enabled);

		// Deselecting the glasses hides the code view again on the next frame.
		Ocultar(gafas.gafasSelect);
		e.Cuadros();
		Assert.False(codigo.zoomOut.activeSelf);
	}

	[Fact]
	public void ManageCodigoBoton_ResetCodigo_VueltaYReset() {
		Escena e = new Escena();
		manageCodigoBoton[] diales = Codigo(e, out controllerCodigo codigo, out muestraCodigo gafas);
		// Four turns on four symbols wrap the dial back to 0.
		Girar(e, diales[0], 4);
		Assert.True(diales[0].simbols[0].activeSelf && !diales[0].simbols[3].activeSelf);
		Assert.Equal(0, controllerCodigo.boton1Valor);

		Girar(e, diales[4], 2);
		resetCodigo reset = e.Script<resetCodigo>();
		Enlazar(reset, "managerBoton", 1, diales);
		Clic(reset);
		Assert.Equal(0, controllerCodigo.boton5Valor);
		Assert.All(diales, dial => Assert.True(dial.simbols[0].activeSelf && !dial.simbols[1].activeSelf));
	}
}
