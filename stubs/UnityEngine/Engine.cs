// Stand-in for the Unity engine's player loop, driven by the host (the example): the scene's
// objects, waking, one frame's order, coroutines on scaled time, 2D bodies and their contacts,
// destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		// The current scene's objects and those given to DontDestroyOnLoad.
		public static List<GameObject> objects = new List<GameObject>();
		public static string[] scenes;
		// Builds scene n into objects; the engine wakes them afterwards.
		public static Action<int> build;

		internal static double time;
		internal static int frame, pendingLoad = -1;
		internal static List<(GameObject obj, double at)> destroys = new List<(GameObject, double)>();
		internal static List<AudioSource> sounds = new List<AudioSource>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public int since;
		}

		internal static MonoBehaviour[] Behaviours(GameObject g) {
			return g.components.OfType<MonoBehaviour>().ToArray();
		}

		// Messages are found by name, public or private.
		internal static void Send(MonoBehaviour b, string message, params object[] args) {
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static void SendAll(GameObject g, string message, params object[] args) {
			foreach (MonoBehaviour b in Behaviours(g))
				if (b.enabled)
					Send(b, message, args);
		}

		internal static void Wake(GameObject g) {
			if (g.active)
				foreach (MonoBehaviour b in Behaviours(g))
					if (!b.awoken) {
						b.awoken = true;
						Send(b, "Awake");
						if (b.enabled)
							Send(b, "OnEnable");
					}
		}

		static void Wake() {
			foreach (GameObject g in objects.ToArray())
				Wake(g);
		}

		static void Remove(GameObject g) {
			if (!objects.Remove(g))
				return;
			if (g.active)
				foreach (MonoBehaviour b in Behaviours(g))
					if (b.awoken && b.enabled)
						Send(b, "OnDisable");
			EndRoutines(g);
		}

		// A coroutine ends with its object, or when the object is deactivated.
		internal static void EndRoutines(GameObject g) {
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		// Every object not given to DontDestroyOnLoad goes; the new scene is built and woken.
		public static void Load(int index) {
			foreach (GameObject g in objects.ToArray())
				if (!g.kept)
					Remove(g);
			Application.loadedLevel = index;
			build(index);
			Wake();
		}

		public static void Pause(bool paused) {
			foreach (GameObject g in objects.ToArray())
				if (g.active)
					SendAll(g, "OnApplicationPause", paused);
		}

		internal static void Step(Routine r) {
			if (!r.body.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.at = time + (wait == null ? 0 : wait.seconds);
			r.since = frame;
			if (!routines.Contains(r))
				routines.Add(r);
		}

		public static void Frame() {
			frame++;
			time += Time.deltaTime;
			Wake();
			GameObject[] now = objects.ToArray();
			foreach (GameObject g in now)
				if (g.active)
					foreach (MonoBehaviour b in Behaviours(g))
						if (b.enabled && !b.started) {
							b.started = true;
							Send(b, "Start");
						}
			foreach (GameObject g in now)
				if (g.active)
					SendAll(g, "Update");
			// A coroutine resumes after its wait, never in the frame that it yielded.
			foreach (Routine r in routines.ToArray())
				if (r.since < frame && r.at <= time && routines.Contains(r))
					Step(r);
			foreach (GameObject g in objects)
				if (g.active && g.GetComponent<Rigidbody2D>() != null)
					g.GetComponent<Rigidbody2D>().Move();
			Contacts();
			foreach (AudioSource s in sounds.ToArray())
				s.Hear();
			foreach ((GameObject obj, double at) d in destroys.ToArray())
				if (d.at <= time) {
					destroys.Remove(d);
					Remove(d.obj);
				}
			if (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				Load(index);
			}
		}

		// OnCollisionEnter2D to both sides of each pair, one with a body, that overlap now and did
		// not the frame before.
		static void Contacts() {
			List<Collider2D> all = new List<Collider2D>();
			foreach (GameObject g in objects)
				if (g.active && g.GetComponent<Collider2D>() != null && g.GetComponent<Collider2D>().enabled)
					all.Add(g.GetComponent<Collider2D>());
			HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();
			List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if ((all[i].rigidbody2D != null || all[j].rigidbody2D != null) && all[i].Overlaps(all[j])) {
						overlapping.Add((all[i], all[j]));
						if (!touching.Contains((all[i], all[j])))
							entered.Add((all[i], all[j]));
					}
			touching = overlapping;
			foreach ((Collider2D a, Collider2D b) in entered) {
				SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
				SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
			}
		}
	}
}
