// Stand-in for the Unity player loop, the host-facing part of the engine stand-in: the scenes in
// build order and their builder, the life cycle (Awake, Start, FixedUpdate, Update), Invoke,
// coroutines, destroys and scene loads at the end of each frame, and Touch for two objects meeting.
// Not Unity's code: written from what the game's scripts rely on, as ../shared/HOST.md lists it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float frameTime = 0.02f;
		public static string[] Scenes = new string[0];
		// Creates a scene's objects and sets their fields, as the scene file would.
		public static Action<string> Builder;
		public static bool quit;
		public static readonly List<GameObject> objects = new List<GameObject> ();

		internal class Invocation { public MonoBehaviour owner; public string method; public double due; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public double due; public AsyncOperation op; public int frame; }

		internal static readonly List<GameObject> toDestroy = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static double time;
		internal static int loadedLevel, pendingLevel = -1;
		internal static bool holdAwake;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		// Starts a fresh world with the given scene, as the player does when the game starts.
		public static void Load (int index) {
			foreach (GameObject go in objects.ToList ()) Kill (go);
			toDestroy.Clear ();
			invokes.Clear ();
			routines.Clear ();
			loads.Clear ();
			time = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			quit = false;
			Build (index);
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds / frameTime); i > 0 && !quit; i--) Frame ();
		}

		public static void Frame () {
			Time.frameCount++;
			// Every frame advances a fixed 0.02 s scaled by timeScale, unlike Unity, whose
			// deltaTime is the measured frame time.
			Time.deltaTime = frameTime * Time.timeScale;
			time += Time.deltaTime;
			foreach (Behaviour b in Running ()) if (!b.started && b.gameObject.activeInHierarchy) {
				b.started = true;
				Call (b, "Start");
			}
			// FixedUpdate runs exactly once per frame here, before Update; Unity runs it on its
			// own fixed timestep, zero or more times a frame.
			foreach (Behaviour b in Running ()) if (b.started && b.gameObject.activeInHierarchy) Call (b, "FixedUpdate");
			foreach (Behaviour b in Running ()) if (b.started && b.gameObject.activeInHierarchy) Call (b, "Update");
			foreach (Invocation due in invokes.Where (i => i.due <= time + 1e-6).OrderBy (i => i.due).ToList ()) {
				invokes.Remove (due);
				if (due.owner) Call (due.owner, due.method);
			}
			foreach (AsyncOperation op in loads.ToList ()) op.Step ();
			loads.RemoveAll (op => op.isDone);
			foreach (Routine r in routines.ToList ()) {
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove (r);
				else if (r.frame < Time.frameCount && (r.op != null ? r.op.isDone : r.due <= time + 1e-6)) Advance (r);
			}
			foreach (GameObject go in toDestroy.ToList ()) Kill (go);
			toDestroy.Clear ();
			if (pendingLevel >= 0) {
				int index = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject go in objects.Where (go => go.transform.parent == null && !go.kept).ToList ()) Kill (go);
				invokes.RemoveAll (i => !i.owner);
				routines.RemoveAll (r => !r.owner);
				Build (index);
			}
		}

		// Two objects meet: triggers get OnTriggerEnter with the other's Collider, solid bodies
		// OnCollisionEnter with a Collision naming the other.
		public static void Touch (GameObject a, GameObject b) {
			Collider ca = a.GetComponent<Collider> (), cb = b.GetComponent<Collider> ();
			bool trigger = (ca && ca.isTrigger) || (cb && cb.isTrigger);
			Meet (a, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)cb : new Collision { gameObject = b, collider = cb });
			Meet (b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)ca : new Collision { gameObject = a, collider = ca });
		}

		static void Meet (GameObject go, string message, object other) {
			foreach (Component c in go.components.ToList ()) Call (c, message, other);
		}

		internal static void LoadLevel (int index) {
			if (index < 0 || index >= Scenes.Length) Debug.LogError ("Scene " + index + " couldn't be loaded because it has not been added to the build settings");
			else pendingLevel = index;
		}

		internal static void LoadLevel (string name) {
			int index = Array.IndexOf (Scenes, name);
			if (index < 0) Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			else pendingLevel = index;
		}

		static void Build (int index) {
			loadedLevel = index;
			int first = objects.Count;
			holdAwake = true;
			Builder (Scenes [index]);
			holdAwake = false;
			foreach (GameObject go in objects.Skip (first).ToList ()) if (go && go.activeInHierarchy) foreach (Component c in go.components.ToList ()) Awake (c);
		}

		static IEnumerable<Behaviour> Running () {
			return objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components).OfType<Behaviour> ().Where (b => b.awoken && b.enabled).ToList ();
		}

		internal static void Awake (Component c) {
			if (c.awoken || !c) return;
			c.awoken = true;
			Call (c, "Awake");
		}

		// Wakes the components of an object that has become active, and those of its children.
		internal static void Wake (GameObject go) {
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToList ()) Awake (c);
			foreach (Transform child in go.transform.children.ToList ()) Wake (child.gameObject);
		}

		internal static GameObject Copy (GameObject original, Transform parent) {
			var copy = new GameObject (original.name) { tag = original.tag, active = original.active };
			copy.transform.SetParent (parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components.Where (c => !(c is Transform))) {
				Component made = copy.AddComponent (c.GetType ());
				// Fields declared on Behaviour, such as enabled, are not copied, and references to
				// objects inside the original keep pointing there; Unity copies enabled and points
				// such references at the clone.
				for (Type t = c.GetType (); t != typeof (MonoBehaviour) && t != typeof (Behaviour) && t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) f.SetValue (made, f.GetValue (c));
			}
			foreach (Transform child in original.transform.children) Copy (child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>
		/// Destroyed components get no OnDestroy call here, unlike Unity.
		/// </summary>
		static void Kill (GameObject go) {
			foreach (Transform child in go.transform.children.ToList ()) Kill (child.gameObject);
			go.transform.SetParent (null);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove (go);
		}

		internal static void Advance (Routine r) {
			r.op = null;
			r.due = 0;
			r.frame = Time.frameCount;
			bool more;
			try {
				more = r.steps.MoveNext ();
			} catch (Exception e) {
				Report (e, r.owner, "coroutine");
				more = false;
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			if (r.steps.Current is WaitForSeconds wait) r.due = time + wait.seconds;
			r.op = r.steps.Current as AsyncOperation;
		}

		internal static MethodInfo Method (Type type, string name, int argc) {
			string key = type.FullName + "." + name + "/" + argc;
			if (!methods.TryGetValue (key, out MethodInfo m)) {
				m = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault (x => x.Name == name && x.GetParameters ().Length == argc);
				methods [key] = m;
			}
			return m;
		}

		// Calls a script's callback as Unity does: an exception is printed and the frame goes on.
		internal static object Call (Component c, string name, params object[] args) {
			MethodInfo m = Method (c.GetType (), name, args.Length);
			if (m == null) return null;
			try {
				return m.Invoke (c, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException, c, name);
			} catch (ArgumentException e) {
				Report (e, c, name);
			}
			return null;
		}

		static void Report (Exception e, Component c, string where) {
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + " (" + c.GetType ().Name + "." + where + ")");
		}
	}
}
