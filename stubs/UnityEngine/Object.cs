// Stand-in for Unity 4's UnityEngine (not rebuilt): Object and GameObject, with a plain scene list.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		public static void Destroy (Object obj) {
			if (obj != null) Host.dying.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject;
			if (go) go.kept = true;
		}

		/// <summary>
		/// Copies a GameObject with its components' field values and its children, named name(Clone).
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied; any other Object throws here, unlike Unity, which
			// also clones a component along with its GameObject.
			GameObject from = (GameObject)original;
			GameObject go = Copy (from, null);
			go.name = from.name + "(Clone)";
			go.transform.position = position;
			go.transform.localRotation = rotation;
			go.active = from.active;
			Host.Wake (go);
			return go;
		}

		static GameObject Copy (GameObject from, Transform parent) {
			GameObject go = new GameObject (from.name);
			go.active = false;
			go.tag = from.tag;
			go.transform.parent = parent;
			go.transform.localPosition = from.transform.localPosition;
			go.transform.localRotation = from.transform.localRotation;
			foreach (Component c in from.components) {
				if (c is Transform) continue;
				Component copy = go.Add ((Component)Activator.CreateInstance (c.GetType ()));
				for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						f.SetValue (copy, f.GetValue (c));
					}
				}
			}
			foreach (Transform child in from.transform) {
				Copy (child.gameObject, go.transform).active = child.gameObject.active;
			}
			return go;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true;
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			active = value;
			Host.Wake (this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)Add (Activator.CreateInstance<T> ());
		}

		internal Component Add (Component c) {
			c.gameObject = this;
			components.Add (c);
			Host.Wake (this);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public static GameObject Find (string name) {
			// A name containing '/' is matched whole here, unlike Unity, which reads it as a
			// hierarchy path.
			return Host.scene.Find (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.scene.Find (go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Host.scene.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}
}
