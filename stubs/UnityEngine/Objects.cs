// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, WaitForSeconds): only the members that src/ and the example use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		// At the end of the frame.
		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		// After t seconds of scaled time.
		public static void Destroy(Object obj, float t) {
			// Only GameObjects are queued; Unity's Destroy of a component removes that component,
			// which this stub ignores.
			if (obj is GameObject)
				Engine.destroys.Add(((GameObject)obj, Engine.time + t));
		}

		// A copy of the GameObject and of each of its components, woken at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.active = from.active;
			copy.components.Clear();
			foreach (Component c in from.components) {
				// The copy is shallow: a field pointing at one of the original's own components
				// still points there, whereas Unity points it at the clone's. The rotation
				// argument is ignored too.
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			Engine.objects.Add(copy);
			Engine.Wake(copy);
			return copy;
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component>();
		internal bool active = true, kept;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
		}

		public bool activeSelf { get { return active; } }

		public Transform transform { get { return GetComponent<Transform>(); } }

		public void SetActive(bool value) {
			if (value == active)
				return;
			active = value;
			if (!value)
				Engine.EndRoutines(this);
			foreach (MonoBehaviour b in Engine.Behaviours(this))
				if (b.awoken && b.enabled)
					Engine.Send(b, value ? "OnEnable" : "OnDisable");
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		// Runs at once to the first yield.
		public void StartCoroutine(IEnumerator routine) {
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
