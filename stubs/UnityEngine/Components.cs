// Stand-in for Unity 4's UnityEngine (not rebuilt): the built-in components the scripts use.
// No audio output, rendering or physics geometry: each holds the state the scripts set and read.
namespace UnityEngine {
	public class Collider2D : Behaviour {
	}

	public class Rigidbody2D : Component {
		public float gravityScale = 1;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Pause () {
			isPlaying = false;
		}
	}

	public class Animator : Behaviour {
		// The state last played; Unity keeps it inside the animation system.
		public string state;

		public void Play (string stateName) {
			state = stateName;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Sprite : Object {
	}

	public class ParticleSystem : Component {
	}

	/// <summary>
	/// A plain orthographic camera on a screen of pixelWidth by pixelHeight; Camera.main is the one
	/// tagged MainCamera.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public int pixelWidth = 800, pixelHeight = 480;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go ? go.GetComponent<Camera> () : null;
			}
		}

		public Vector3 ViewportToWorldPoint (Vector3 v) {
			Vector3 p = transform.position;
			float aspect = (float)pixelWidth / pixelHeight;
			return new Vector3 (p.x + (2 * v.x - 1) * orthographicSize * aspect, p.y + (2 * v.y - 1) * orthographicSize, p.z + v.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 s) {
			return ViewportToWorldPoint (new Vector3 (s.x / pixelWidth, s.y / pixelHeight, s.z));
		}
	}
}
