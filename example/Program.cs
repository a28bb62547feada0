// The host: builds the scene that src/ expects and runs a frame of 0.1 s for each typed line.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Simulated clock in seconds. Each Frame adds Time.deltaTime to it, and coroutine wake-up
	/// times are measured against it.
	/// </summary>
	static float now;
	/// <summary>
	/// Suspended coroutines, each mapped to the value of now at which it resumes. Run adds entries
	/// to this map, and Frame removes them.
	/// </summary>
	static Dictionary<IEnumerator, float> waiting;

	public static void Main () {
		Scene ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Frame (line);
	}

	public static void Scene () {
		// Both the object list and the coroutine map are cleared, so each call builds a fresh
		// scene; the tests call this once per test.
		GameObject.live.Clear ();
		waiting = new Dictionary<IEnumerator, float> ();
		now = 0;
		Time.deltaTime = 0.1f;
		Camera main = Add<Camera> ("Main Camera");
		main.gameObject.tag = "MainCamera";
		main.gameObject.AddComponent<Camera_Shack> ().Cam = main.transform;
		Add<Camera> ("Noise_Camera").gameObject.AddComponent<Noise_Camera> ();
		Add<AudioSource> ("Player").gameObject.AddComponent<Flash_Sound> ().footsteps = new AudioClip { name = "footsteps" };
		Add<Blast_Timer> ("Blast_Timer");
		Add<Animation> ("Blast_Shields");
		new GameObject ("Crash");
		Trigger trigger = Add<Trigger> ("Trigger");
		trigger.firstCamera = main;
		trigger.secondCamera = Add<Camera> ("Cut_Camera");
		trigger.secondCamera.enabled = false;
		trigger.beam = Add<ParticleSystem> ("Beam");
		trigger.lights_mc = new GameObject ("Spawn_Lights");
		trigger.bridge2 = Add<Animation> ("bridge2").gameObject;
		trigger.tent = new GameObject ("tent");
		foreach (string name in new string[] { "Breakup", "Camera" }) {
			React01 react = Add<AudioSource> (name).gameObject.AddComponent<React01> ();
			react.agro = new AudioClip { name = "agro" };
			react.death_in_Space = new AudioClip { name = "death_in_Space" };
		}
		GameObject fade = Add<GUIText> ("fade_out").gameObject;
		fade.AddComponent<Renderer> ();
		fade.AddComponent<PowerNodeCounter> ();
		Add<Next_Level> ("Exit");
		PickUp pickUp = Add<PickUp> ("PickUp");
		pickUp.door = new GameObject ("door");
		pickUp.nod = new GameObject ("node");
		// The stub's AddComponent runs no callbacks. Awake is therefore sent to every object here,
		// and only after that is Start sent, so each Start can rely on every Awake having already
		// run.
		Each ("Awake");
		Each ("Start");
	}

	static T Add<T> (string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	public static void Frame (string line) {
		now += Time.deltaTime;
		// Every space-separated word counts as a pressed key. A word "A>B" also means that A
		// enters B's trigger. This happens only if B exists. A is found or created, it gets a
		// Collider if it has none, and that collider is passed to B's OnTriggerEnter. For example,
		// "Player>Exit" calls Exit's handler with Player's collider.
		Input.pressed = line.Split (' ');
		foreach (string word in Input.pressed) {
			string[] names = word.Split ('>');
			if (names.Length == 2 && GameObject.Find (names[1]) != null) {
				GameObject other = GameObject.Find (names[0]) ?? new GameObject (names[0]);
				Call (GameObject.Find (names[1]), "OnTriggerEnter", other.GetComponent<Collider> () ?? other.AddComponent<Collider> ());
			}
		}
		Each ("Update");
		// The keys are copied first because Run can re-add the routine it resumes. The 0.01 margin
		// absorbs float drift. For example, a routine due at 0.6 resumes in the sixth frame, even
		// though six additions of 0.1f do not land exactly on 0.6.
		foreach (IEnumerator routine in new List<IEnumerator> (waiting.Keys))
			if (waiting[routine] < now + 0.01f && waiting.Remove (routine))
				Run (routine);
		Each ("LateUpdate");
	}

	static void Each (string m) {
		// This takes a snapshot, because handlers may create or destroy objects while it runs.
		foreach (GameObject g in GameObject.live.ToArray ())
			Call (g, m, null);
	}

	static void Call (GameObject g, string m, Collider arg) {
		// Any receiver that returns an IEnumerator is started as a coroutine, and its first step
		// runs at once.
		foreach (object result in g.Send (m, arg))
			if (result is IEnumerator)
				Run ((IEnumerator)result);
	}

	static void Run (IEnumerator routine) {
		// A finished routine is simply not re-queued. Otherwise the yielded value is read as
		// WaitForSeconds. For example, yielding 0.5 s at now 0.1 gives a due time of 0.6.
		if (routine.MoveNext ())
			waiting[routine] = now + ((WaitForSeconds)routine.Current).seconds;
	}
}
