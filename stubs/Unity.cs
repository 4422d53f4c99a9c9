// Stand-in for the Unity engine: only what the game's scripts call, and a player loop (Player.Frame) for a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Here only a null reference converts to false; in Unity, a destroyed object also converts
		/// to false.
		/// </summary>
		public static implicit operator bool (Object o) { return o != null; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal object Call (string method, object value = null)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return m == null ? null : m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		bool started;
		List<(string method, float next, float rate)> invokes = new List<(string, float, float)> ();
		List<(IEnumerator routine, float wake)> routines = new List<(IEnumerator, float)> ();

		public void InvokeRepeating (string method, float delay, float rate) { invokes.Add ((method, Player.time + delay, rate)); }

		public void StartCoroutine (string method) { Step ((IEnumerator) Call (method)); }

		void Step (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((routine, Player.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal void Tick ()
		{
			if (!started) {
				started = true;
				Call ("Start");
			}
			Call ("Update");
			for (int i = 0; i < invokes.Count; i++)
				if (invokes[i].next <= Player.time) {
					invokes[i] = (invokes[i].method, invokes[i].next + invokes[i].rate, invokes[i].rate);
					Call (invokes[i].method);
				}
			foreach (var r in routines.ToArray ())
				if (r.wake <= Player.time) {
					routines.Remove (r);
					Step (r.routine);
				}
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public bool activeSelf = true;
		public List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Player.objects.Add (this);
		}

		public void SetActive (bool value) { activeSelf = value; }
		public bool CompareTag (string tag) { return this.tag == tag; }

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this, name = name };
			components.Add (c);
			// Awake runs at once, even on an inactive object; Unity defers it until the object is
			// first activated.
			c.Call ("Awake");
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		/// <summary>
		/// This finds inactive objects too, unlike Unity's GameObject.Find, which returns only
		/// active ones.
		/// </summary>
		public static GameObject Find (string name) { return Player.objects.Find (o => o.name == name); }

		public void SendMessage (string method, object value)
		{
			foreach (Component c in components.ToArray ())
				c.Call (method, value);
		}
	}

	public static class Player
	{
		public static float time;
		public static List<GameObject> objects = new List<GameObject> ();

		public static void Frame (float seconds)
		{
			time += seconds;
			int old = 0;
			AsyncOperation load = SceneManagement.SceneManager.loading;
			if (load != null) {
				SceneManagement.SceneManager.loading = null;
				old = objects.Count;
				SceneManagement.SceneManager.scenes[load.scene] ();
				load.progress = 1;
			}
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components.ToArray ())
					if (o.activeSelf && c is MonoBehaviour m && m.enabled)
						m.Tick ();
			objects.RemoveRange (0, old);
		}
	}

	public class Collider : Component { }
	public class MeshRenderer : Behaviour { public Material[] materials = { new Material () }; }
	public class Material : Object { public Color color; }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class AudioSource : Behaviour
	{
		public AudioClip lastPlayed;
		public void PlayOneShot (AudioClip clip) { lastPlayed = clip; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red = new Color (1, 0, 0, 1);
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString () { return $"RGBA({r}, {g}, {b}, {a})"; }
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Debug { public static void Log (object message) { Console.WriteLine (message); } }

	public static class Screen
	{
		public static int width, height;
		public static bool fullScreen;
		public static void SetResolution (int width, int height, bool fullScreen) { (Screen.width, Screen.height, Screen.fullScreen) = (width, height, fullScreen); }
	}

	/// <summary>
	/// This always returns a new object named after the path, whereas Unity returns null for a path
	/// that has no asset.
	/// </summary>
	public static class Resources { public static T Load<T> (string path) where T : Object, new () { return new T { name = path }; } }
	public static class Application { public static string persistentDataPath = Path.GetTempPath (); }
	public class WaitForSeconds { public float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }
	public class AsyncOperation { public float progress; internal int scene; }
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float alpha = 1, fillAmount;
		public Sprite sprite;
		/// <summary>
		/// The alpha is set at once, whereas Unity fades it over the given duration.
		/// </summary>
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) { this.alpha = alpha; }
	}

	public class Text : Behaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Action[] scenes;
		internal static AsyncOperation loading;
		public static AsyncOperation LoadSceneAsync (int index) { return loading = new AsyncOperation { scene = index }; }
	}
}
