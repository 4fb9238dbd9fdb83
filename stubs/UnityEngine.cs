// Stand-in for the Unity engine (a host program, not rebuilt here): only the members the scripts call.
// Nothing is rendered: each GUI call adds a line to GUI.drawn, and a tap set by the host presses the
// button under it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
	}

	public class Component : Object {
		public GameObject gameObject;

		public Component GetComponent (string type) {
			return gameObject.components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T> () {
			return gameObject.components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage (string name, object value = null) {
			gameObject.SendMessage(name, value);
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component>();
		bool started;

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Calls the public method of that name on every component that has one; returns how many had it.
		/// </summary>
		int Call (string name, object value) {
			int n = 0;
			foreach (Component c in components.ToArray()) {
				var m = c.GetType().GetMethod(name);
				if (m == null) continue;
				m.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null);
				n++;
			}
			return n;
		}

		public void SendMessage (string name, object value = null) {
			if (Call(name, value) == 0) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		/// <summary>
		/// One frame of the engine's loop: Start on the first, then Update, and OnGUI twice as in Unity:
		/// for the input event (the tap), then for the repaint that GUI.drawn keeps.
		/// </summary>
		public void Frame () {
			if (!started) Call("Start", null);
			started = true;
			Call("Update", null);
			Call("OnGUI", null);
			GUI.drawn.Clear();
			Call("OnGUI", null);
			if (Application.screenshot != null) File.WriteAllLines(Path.Combine(Application.persistentDataPath, Application.screenshot), GUI.drawn);
			Application.screenshot = null;
			GUI.tap = null;
			Input.key = null;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Vector2 {
		public float x, y;
		public static Vector2 zero = new Vector2(0, 0);

		public Vector2 (float x, float y) {
			this.x = x; this.y = y;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white = new Color(1, 1, 1, 1), red = new Color(1, 0, 0, 1), green = new Color(0, 1, 0, 1);
		public static Color blue = new Color(0, 0, 1, 1), yellow = new Color(1, 0.92f, 0.016f, 1);

		public Color (float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public override string ToString () {
			return $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
		}
	}

	public class GUIStyle {
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public static class GUI {
		public static GUISkin skin;
		public static Color contentColor = Color.white, color = Color.white;
		/// <summary>
		/// What this frame drew, a line a call; the tap the host set for this frame.
		/// </summary>
		public static List<string> drawn = new List<string>();
		public static Vector2? tap;
		static Vector2 origin;
		static Stack<Vector2> origins = new Stack<Vector2>();

		static Rect Draw (string kind, Rect r, string text) {
			r.x += origin.x; r.y += origin.y;
			drawn.Add($"{kind} {r.x},{r.y},{r.width},{r.height} {text} {color}");
			return r;
		}

		public static bool Button (Rect position, string text, GUIStyle style = null) {
			Rect r = Draw("Button", position, text);
			if (tap is Vector2 t && t.x >= r.x && t.x < r.x + r.width && t.y >= r.y && t.y < r.y + r.height) {
				tap = null;
				return true;
			}
			return false;
		}

		public static void Label (Rect position, string text, GUIStyle style = null) {
			Draw("Label", position, text);
		}

		public static void Box (Rect position, string text) {
			Draw("Box", position, text);
		}

		public static void BeginGroup (Rect position) {
			origins.Push(origin);
			origin = new Vector2(origin.x + position.x, origin.y + position.y);
		}

		public static void EndGroup () {
			origin = origins.Pop();
		}

		public static Vector2 BeginScrollView (Rect position, Vector2 scroll, Rect view, bool horizontal, bool vertical) {
			BeginGroup(new Rect(position.x - scroll.x, position.y - scroll.y, 0, 0));
			return scroll;
		}

		public static void EndScrollView () {
			EndGroup();
		}
	}

	public static class Screen {
		public static int width = 720, height = 1280;
	}

	public static class Time {
		public static float deltaTime;
	}

	public enum KeyCode { Escape }

	public static class Input {
		/// <summary>
		/// The key the host set for this frame.
		/// </summary>
		public static KeyCode? key;

		public static bool GetKeyDown (KeyCode k) {
			return key == k;
		}
	}

	public static class Application {
		public static string persistentDataPath = ".";
		public static bool hasQuit;
		internal static string screenshot;

		public static void OpenURL (string url) {
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit () {
			Console.WriteLine("Application.Quit");
			hasQuit = true;
		}

		/// <summary>
		/// Writes the frame's drawn list to persistentDataPath/fileName when the frame ends.
		/// </summary>
		public static void CaptureScreenshot (string fileName) {
			screenshot = fileName;
		}
	}

	public static class Debug {
		public static void LogError (object message) {
			Console.WriteLine("Error: " + message);
		}
	}
}
