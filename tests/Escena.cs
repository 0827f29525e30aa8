using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static state and the stand-ins write to the console: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: the objects a scene would hold, wired as it would wire them, then
/// Start, frames and clicks as the engine sends them.
/// </summary>
class Escena {
	private readonly List<GameObject> objetos = new List<GameObject>();

	// An object with a collider, as every clickable one has.
	public GameObject Objeto(string nombre, bool activo = true) {
		GameObject objeto = new GameObject(nombre);
		objeto.AddComponent<BoxCollider2D>();
		objeto.SetActive(activo);
		objetos.Add(objeto);
		return objeto;
	}

	// The script on an object of its own; each GameObject field gets an object of its own, each
	// GameObject[] field `largo` of them and each AudioSource field a source. These start hidden, as
	// a scene's close-ups and layers do; a test shows those its scene starts with.
	public T Script<T>(int largo = 3) where T : MonoBehaviour {
		T script = Objeto(typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo campo in typeof(T).GetFields()) {
			if (campo.FieldType == typeof(GameObject)) {
				campo.SetValue(script, Objeto(campo.Name, false));
			} else if (campo.FieldType == typeof(GameObject[])) {
				campo.SetValue(script, Objetos(campo.Name, largo));
			} else if (campo.FieldType == typeof(AudioSource)) {
				campo.SetValue(script, Objeto(campo.Name).AddComponent<AudioSource>());
			}
		}
		return script;
	}

	// Hidden objects with colliders.
	public GameObject[] Objetos(string nombre, int largo) {
		GameObject[] lista = new GameObject[largo];
		for (int i = 0; i < largo; i++) {
			lista[i] = Objeto(nombre + i, false);
		}
		return lista;
	}

	public void Iniciar() {
		Enviar("Start");
	}

	public void Cuadros(int cuantos = 1) {
		for (int i = 0; i < cuantos; i++) {
			Enviar("Update");
		}
	}

	private void Enviar(string mensaje) {
		foreach (GameObject objeto in objetos.ToArray()) {
			objeto.SendMessage(mensaje);
		}
	}

	// A click reaches an active object whose collider is on: the press, then the release over it.
	public static void Clic(GameObject objeto) {
		if (Clicable(objeto)) {
			objeto.SendMessage("OnMouseDown");
			objeto.SendMessage("OnMouseUp");
			objeto.SendMessage("OnMouseUpAsButton");
		}
	}

	public static void Clic(Component script) {
		Clic(script.gameObject);
	}

	public static bool Clicable(GameObject objeto) {
		return objeto.activeSelf && objeto.GetComponent<BoxCollider2D>().enabled;
	}

	// Links the script's fields named prefijo + number, from `desde` on, as the scene links them.
	public static void Enlazar(object script, string prefijo, int desde, params object[] valores) {
		for (int i = 0; i < valores.Length; i++) {
			script.GetType().GetField(prefijo + (desde + i)).SetValue(script, valores[i]);
		}
	}

	public static bool Activos(IEnumerable<GameObject> objetos) {
		return objetos.All(objeto => objeto.activeSelf);
	}

	public static bool Ninguno(IEnumerable<GameObject> objetos) {
		return !objetos.Any(objeto => objeto.activeSelf);
	}

	public static void Mostrar(params GameObject[] objetos) {
		foreach (GameObject objeto in objetos) {
			objeto.SetActive(true);
		}
	}

	public static void Ocultar(params GameObject[] objetos) {
		foreach (GameObject objeto in objetos) {
			objeto.SetActive(false);
		}
	}

	// The lines the code writes to the console while it runs.
	public static string[] Salida(Action accion) {
		TextWriter antes = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		try {
			accion();
		} finally {
			Console.SetOut(antes);
		}
		return salida.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}
}
