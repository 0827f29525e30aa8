// Stand-in for the game engine (Unity), which these machines lack: only the members that the scripts
// of src/ use, doing the plain work, plus what the host's part needs to drive them (named objects,
// AddComponent, SendMessage, Find, and settable mouse position, frame time and key). There is no
// hierarchy, rendering or physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Object {
		public string name { get; set; }
	}

	public class GameObject : Object {
		private static readonly List<GameObject> todos = new List<GameObject>();
		private readonly List<Component> componentes = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			todos.Add(this);
		}

		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component {
			T componente = (T)Activator.CreateInstance(typeof(T));
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}

		public T GetComponent<T>() {
			foreach (Component componente in componentes) {
				if (componente is T encontrado) {
					return encontrado;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Calls the message method (private ones too) on each enabled script of this object; an
		/// inactive object gets no messages, as the engine runs only enabled scripts of active ones.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			if (!activeSelf) {
				return;
			}
			foreach (Component componente in componentes.ToArray()) {
				MonoBehaviour script = componente as MonoBehaviour;
				if (script == null || !script.enabled) {
					continue;
				}
				MethodInfo metodo = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (metodo != null) {
					metodo.Invoke(script, metodo.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}

		/// <summary>
		/// The first active object with this name, or null.
		/// </summary>
		public static GameObject Find(string name) {
			return todos.Find(objeto => objeto.activeSelf && objeto.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// With no hierarchy, the position and the local position are the same.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition;

		public Vector3 position {
			get { return localPosition; }
			set { localPosition = value; }
		}
	}

	public class BoxCollider2D : Behaviour {
	}

	public class SpriteRenderer : Component {
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Vector4 v) {
			return new Color(v.x, v.y, v.z, v.w);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		/// <summary>
		/// Moves current toward target by at most maxDistanceDelta; within that step it returns the
		/// target itself.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 falta = target - current;
			float distancia = (float)Math.Sqrt(falta.x * falta.x + falta.y * falta.y + falta.z * falta.z);
			if (distancia <= maxDistanceDelta || distancia == 0f) {
				return target;
			}
			float paso = maxDistanceDelta / distancia;
			return new Vector3(current.x + falta.x * paso, current.y + falta.y * paso, current.z + falta.z * paso);
		}
	}

	public struct Vector4 {
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public enum KeyCode {
		None,
		Escape
	}

	/// <summary>
	/// The host sets the frame time.
	/// </summary>
	public static class Time {
		public static float deltaTime = 1f / 60f;
	}

	/// <summary>
	/// The host sets the mouse position, and the key going down this frame.
	/// </summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static KeyCode keyDownThisFrame = KeyCode.None;

		public static bool GetKeyDown(KeyCode key) {
			return key != KeyCode.None && key == keyDownThisFrame;
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			loadedLevelName = name;
		}
	}

	/// <summary>
	/// A plain orthographic camera at the origin, looking along z from z = -10.
	/// </summary>
	public class Camera : Behaviour {
		private static Camera principal;
		public float orthographicSize = 5f;
		public int pixelWidth = 1280;
		public int pixelHeight = 720;

		public static Camera main {
			get {
				if (principal == null) {
					principal = new GameObject("Main Camera").AddComponent<Camera>();
					principal.transform.position = new Vector3(0f, 0f, -10f);
				}
				return principal;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float unidadesPorPixel = 2f * orthographicSize / pixelHeight;
			Vector3 camara = transform.position;
			return new Vector3(camara.x + (position.x - pixelWidth / 2f) * unidadesPorPixel, camara.y + (position.y - pixelHeight / 2f) * unidadesPorPixel, camara.z + position.z);
		}
	}

	/// <summary>
	/// A blank RGBA texture; EncodeToPNG hands the encoding to StbImageWriteSharp.
	/// </summary>
	public class Texture2D : Object {
		private readonly byte[] pixeles;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
			pixeles = new byte[width * height * 4];
		}

		public int width { get; private set; }
		public int height { get; private set; }

		public byte[] EncodeToPNG() {
			using (MemoryStream png = new MemoryStream()) {
				new ImageWriter().WritePng(pixeles, width, height, ColorComponents.RedGreenBlueAlpha, png);
				return png.ToArray();
			}
		}
	}
}
