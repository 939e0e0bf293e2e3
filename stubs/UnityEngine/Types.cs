// Stand-in for the rest of UnityEngine that the game's scripts use: time, PlayerPrefs (kept in
// memory for the run), Application, Debug, Random, vectors, assets, audio, Animator, physics
// components, QualitySettings, yield instructions and Inspector attributes. Written from the
// scripts' calls, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
		public static int frameCount;
	}

	/// <summary>
	/// Values live only in memory and are lost when the process ends, while Unity keeps them on
	/// disk.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			return values.TryGetValue (key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			return values.TryGetValue (key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static void LoadLevel (string name) { Engine.LoadLevel (name); }
		public static void LoadLevel (int index) { Engine.LoadLevel (index); }
		/// <summary>
		/// The URL is only printed, not opened.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
		public static void Quit () { Engine.quit = true; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The result never reaches max, while Unity's float Range includes max.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class QualitySettings {
		static int level;
		public static int GetQualityLevel () { return level; }
		public static void SetQualityLevel (int index) { level = index; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class AudioSource : Behaviour {
		float level = 1;
		public bool isPlaying;
		public float volume { get { return level; } set { level = Math.Clamp (value, 0f, 1f); } }

		/// <summary>
		/// Only sets the flag and logs; no sound plays.
		/// </summary>
		public void Play () {
			isPlaying = true;
			Debug.Log ("AudioSource " + name + " plays");
		}
	}

	public class AudioListener : Behaviour {
	}

	public class Animator : Behaviour {
		public string stateName;

		public void Play (string stateName) {
			this.stateName = stateName;
			Debug.Log ("Animator " + name + " plays " + stateName);
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// A scene load in the background: progress rises a tenth each frame and stops at 0.9 while
	// activation is held back; at 1 the scene loads.
	public class AsyncOperation {
		internal int scene, steps;
		public float progress;
		public bool isDone;
		public bool allowSceneActivation = true;

		internal void Step () {
			steps++;
			progress = Math.Min (steps / 10f, allowSceneActivation ? 1f : 0.9f);
			if (progress < 1) return;
			isDone = true;
			Engine.LoadLevel (scene);
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) { }
	}

	public class CreateAssetMenuAttribute : Attribute {
	}
}
