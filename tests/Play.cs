// The player's side of the tests: a clean world, the example's scenes and its commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Play {

	// Empties PlayerPrefs and sets the scripts' statics, before a scene is loaded.
	public static void Clean (int level = 0, int truck = 0) {
		PlayerPrefs.DeleteAll ();
		PlayerPositionManager.currentLevel = level;
		TruckSwitchManager.SELECTED_TRUCK = truck;
		TimeManager.isTimerPaused = true;
		Kaizen.PLAYER_CASH = 0;
		Scenes.Use ();
	}

	public static void Start (int scene, int level = 0, int truck = 0) {
		Clean (level, truck);
		Engine.Load (scene);
	}

	// Through the splash, so that the Kaizen object lives on, to the given scene.
	public static void FromSplash (int scene) {
		Start (0);
		Do ("wait 4.1");
		Application.LoadLevel (scene);
		Engine.Frame ();
	}

	// Runs the example's commands and returns what they printed.
	public static string Do (params string[] commands) {
		TextWriter console = Console.Out;
		var printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			foreach (string command in commands) Program.Command (command);
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}

	public static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	public static T Get<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static string Scene {
		get { return Engine.Scenes [Application.loadedLevel]; }
	}
}
