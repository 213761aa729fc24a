// Stand-in for the Unity engine's built-in components (Camera, AudioSource, AudioClip, Sprite,
// Renderer, SpriteRenderer, Collider2D, Rigidbody2D, Collision2D): only the members that src/ and
// the example use. The speaker prints "sound: <clip name>" when a sound starts to be heard.
using System;

namespace UnityEngine {

	// Orthographic, half height 5 world units, at (0, 0, -10); a point's z is its distance in front.
	public class Camera : Behaviour {
		const float halfHeight = 5;

		static float halfWidth { get { return halfHeight * Screen.width / Screen.height; } }

		public static Camera main {
			get {
				foreach (GameObject g in Engine.objects)
					if (g.GetComponent<Camera>() != null)
						return g.GetComponent<Camera>();
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			return ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z));
		}

		public Vector3 ViewportToWorldPoint(Vector3 p) {
			return new Vector3((p.x * 2 - 1) * halfWidth, (p.y * 2 - 1) * halfHeight, p.z - 10);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			return new Vector3((p.x / halfWidth + 1) / 2 * Screen.width, (p.y / halfHeight + 1) / 2 * Screen.height, p.z + 10);
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake;
		float start;
		bool playing;

		public void Play() {
			PlayDelayed(0);
		}

		public void PlayDelayed(float delay) {
			start = Time.realtimeSinceStartup + delay;
			playing = true;
			Engine.sounds.Remove(this);
			Engine.sounds.Add(this);
			Hear();
		}

		public void Stop() {
			playing = false;
		}

		// Unscaled: true until the clip's length has passed.
		public bool isPlaying { get { return playing && Time.realtimeSinceStartup < start + clip.length; } }

		internal void Hear() {
			if (!playing)
				Engine.sounds.Remove(this);
			else if (Time.realtimeSinceStartup >= start) {
				Engine.sounds.Remove(this);
				Console.WriteLine("sound: " + clip.name);
			}
		}
	}

	// A blank placeholder: a name and a size in world units.
	public class Sprite : Object {
		public Vector2 size;
	}

	public class Renderer : Component {
		public virtual Bounds bounds { get { return new Bounds(); } }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;

		public override Bounds bounds {
			get { return new Bounds { size = new Vector3(sprite.size.x * transform.localScale.x, sprite.size.y * transform.localScale.y, 0) }; }
		}
	}

	// A circle on the object's position.
	public class Collider2D : Behaviour {
		public float radius;

		float scaledRadius { get { return radius * transform.localScale.x; } }

		public bool OverlapPoint(Vector2 point) {
			return enabled && gameObject.activeSelf && Distance(point) <= scaledRadius;
		}

		internal bool Overlaps(Collider2D other) {
			return Distance(other.transform.position) < scaledRadius + other.scaledRadius;
		}

		float Distance(Vector2 point) {
			float dx = point.x - transform.position.x, dy = point.y - transform.position.y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
	}

	// Mass 1, no gravity, no bounce.
	public class Rigidbody2D : Component {
		Vector2 velocity, force;

		public void AddForce(Vector2 f) {
			force.x += f.x;
			force.y += f.y;
		}

		internal void Move() {
			velocity.x += force.x * Time.deltaTime;
			velocity.y += force.y * Time.deltaTime;
			force = new Vector2();
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collision2D {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}
}
