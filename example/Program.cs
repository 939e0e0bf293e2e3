// The start: plays the Unity host's part. It loads scene 0, then reads the player's commands from
// standard input, one a line, until the input ends or the game quits:
// wait S, press OBJECT METHOD [ARG], touch A B, gas V, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Scenes.Use has to run first, because Engine.Load builds scene 0 through the scene names and
	/// the builder that Use installs.
	/// </summary>
	public static void Main () {
		Scenes.Use ();
		Engine.Load (0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) Command (line);
	}

	public static void Command (string line) {
		// Empty entries are dropped, so doubled spaces do not shift a command's words.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words [0]) {
		case "wait":
			// Seconds are parsed with the invariant culture and turned into whole 0.02 s frames:
			// wait 0.5 runs 0.5 / 0.02 = 25 frames.
			Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			break;
		case "press":
			string arg = string.Join (" ", words.Skip (3));
			// The words after the method name are joined into one argument. It is sent as an int
			// when it parses and as text otherwise. With no fourth word SendMessage gets null and
			// calls a method with no parameters. For example, press A M 3 sends the int 3.
			Found (words [1])?.SendMessage (words [2], words.Length < 4 ? null : int.TryParse (arg, out int number) ? number : arg);
			break;
		case "touch":
			GameObject a = Found (words [1]), b = Found (words [2]);
			// Found has already printed every name it could not find, so a missing object only
			// skips the touch.
			if (a && b) Engine.Touch (a, b);
			break;
		case "gas":
			RCC_DashboardInputs dashboard = UnityEngine.Object.FindObjectOfType<RCC_DashboardInputs> ();
			// The first active dashboard's carController is taken as the driven truck, and the
			// value goes straight into its gasInput.
			if (dashboard && dashboard.carController) dashboard.carController.gasInput = float.Parse (words [1], CultureInfo.InvariantCulture);
			else Console.WriteLine ("no truck is being driven");
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static GameObject Found (string name) {
		GameObject go = GameObject.Find (name);
		if (!go) Console.WriteLine ("no active object " + name);
		return go;
	}

	static void Show () {
		Console.WriteLine ("scene " + Engine.Scenes [Application.loadedLevel] + ", timeScale " + Time.timeScale);
		// Only active objects are listed, with one line for each Text, Slider, Scrollbar or Button
		// they carry.
		foreach (GameObject go in Engine.objects.Where (go => go.activeInHierarchy)) {
			Text text = go.GetComponent<Text> ();
			Slider slider = go.GetComponent<Slider> ();
			Scrollbar scrollbar = go.GetComponent<Scrollbar> ();
			Button button = go.GetComponent<Button> ();
			if (text) Console.WriteLine (go.name + ": " + text.text);
			if (slider) Console.WriteLine (go.name + ": " + slider.value);
			if (scrollbar) Console.WriteLine (go.name + ": " + scrollbar.value);
			if (button) Console.WriteLine (go.name + ": " + (button.interactable ? "interactable" : "not interactable"));
		}
	}
}
