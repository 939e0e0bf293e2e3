// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, ScriptableObject): written from what the game's scripts and the example
// call, so that the scripts run outside Unity. Engine.cs runs the world these objects live in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		// False for null and for destroyed objects, as Unity's own test is.
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		public static void Destroy (Object obj) {
			// A component passed here throws InvalidCastException, while Unity destroys just that
			// component.
			if (obj) Engine.toDestroy.Add ((GameObject)obj);
		}

		public static Object Instantiate (Object original) {
			return Instantiate (original, null);
		}

		public static Object Instantiate (Object original, Transform parent) {
			Engine.holdAwake = true;
			GameObject copy = Engine.Copy ((GameObject)original, parent);
			Engine.holdAwake = false;
			copy.name += "(Clone)";
			Engine.Wake (copy);
			return copy;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components).OfType<T> ().FirstOrDefault ();
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class ScriptableObject : Object {
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, kept;

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// No OnEnable or OnDisable is sent here, unlike Unity.
		/// </summary>
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Wake (this);
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			if (!Engine.holdAwake && activeInHierarchy) Engine.Awake (component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public bool CompareTag (string tag) {
			return this.tag == tag;
		}

		public void SendMessage (string methodName, object value = null) {
			object[] args = value == null ? new object[0] : new[] { value };
			var receivers = components.Where (c => Engine.Method (c.GetType (), methodName, args.Length) != null).ToList ();
			if (receivers.Count == 0) Debug.LogError ("SendMessage " + methodName + " has no receiver!");
			foreach (Component c in receivers) Engine.Call (c, methodName, args);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives null here, while Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object {
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag) {
			return gameObject.CompareTag (tag);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new Engine.Invocation { owner = this, method = methodName, due = Engine.time + time });
		}

		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator)Engine.Call (this, methodName));
		}

		// Runs at once up to the first yield; Engine.Frame resumes it.
		public void StartCoroutine (IEnumerator routine) {
			if (routine == null) return;
			var r = new Engine.Routine { owner = this, steps = routine };
			Engine.routines.Add (r);
			Engine.Advance (r);
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation;

		public Transform parent { get { return parentTransform; } set { SetParent (value); } }
		public int childCount { get { return children.Count; } }

		public Vector3 position {
			// Parent rotation and scale are ignored and world position is a plain sum of local
			// positions, unlike Unity.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Local position is kept, so the world position moves; Unity's SetParent keeps the world
		/// position by default.
		/// </summary>
		public void SetParent (Transform newParent) {
			if (parentTransform != null) parentTransform.children.Remove (this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add (this);
		}

		public Transform GetChild (int index) {
			return children [index];
		}
	}
}
