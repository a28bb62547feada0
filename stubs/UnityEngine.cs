// Stands in for the Unity engine: what src/ and the example call; prints what it would play or show.
global using System.Numerics;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public static List<GameObject> live = new List<GameObject> ();
		public string name, tag;
		public List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			live.Add (this);
		}

		/// <summary>
		/// Unity runs Awake during AddComponent on an active object; this stub calls nothing.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public Animation animation { get { return GetComponent<Animation> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		public static GameObject Find (string name) {
			return live.Find (g => g.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return live.Find (g => g.tag == tag);
		}

		public List<object> Send (string m, object arg) {
			List<object> results = new List<object> ();
			foreach (Component c in components) {
				// GetMethod finds public methods only, while Unity's messages also reach private
				// ones.
				MethodInfo method = c.GetType ().GetMethod (m);
				if (method != null)
					results.Add (method.Invoke (c, method.GetParameters ().Length > 0 ? new[] { arg } : null));
			}
			return results;
		}

		public void SendMessage (string m) {
			if (Send (m, null).Count == 0)
				Console.WriteLine ("SendMessage " + m + " has no receiver!");
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.GetComponent<Transform> (); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public Camera camera { get { return gameObject.camera; } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText> (); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer> (); } }

		/// <summary>
		/// This removes the object at once, whereas Unity destroys it only after the current Update
		/// loop.
		/// </summary>
		public static void Destroy (GameObject g) {
			if (GameObject.live.Remove (g))
				Console.WriteLine (g.name + " destroyed");
		}

		protected void Show (string what) {
			Console.WriteLine (gameObject.name + ": " + what);
		}
	}

	public class MonoBehaviour : Component { }
	public class Collider : Component { }
	public class GUIText : Component { public string text; }
	public class Renderer : Component { public bool enabled = true; }
	public class Transform : Component { public Vector3 localPosition; }

	public class Camera : Component { public bool enabled = true; public float fieldOfView = 60; }

	public class AudioClip { public string name; }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public void PlayOneShot (AudioClip clip) { Show ("plays " + clip.name); }
	}

	public class Animation : Component
	{
		public void Play () { Show ("animation plays"); }
		public void Play (string name) { Show ("animation plays " + name); }
		public void Stop () { Show ("animation stops"); }
	}

	public class ParticleSystem : Component { public void Play () { Show ("particles play"); } }

	public static class Random
	{
		/// <summary>
		/// Unity returns a Vector2; this stub returns a Vector3 whose z is 0.
		/// </summary>
		public static Vector3 insideUnitCircle {
			get {
				float angle = System.Random.Shared.NextSingle () * 2 * MathF.PI;
				return new Vector3 (MathF.Cos (angle), MathF.Sin (angle), 0) * MathF.Sqrt (System.Random.Shared.NextSingle ());
			}
		}
	}

	public static class Time { public static float deltaTime; }

	public enum KeyCode { F }

	public static class Input
	{
		public static string[] pressed = { };
		public static bool GetKeyDown (KeyCode key) { return Array.IndexOf (pressed, key.ToString ()) >= 0; }
	}

	public static class Application { public static void LoadLevel (string name) { Console.WriteLine ("level " + name + " loaded"); } }

	public class WaitForSeconds { public float seconds; public WaitForSeconds (float s) { seconds = s; } }
}
