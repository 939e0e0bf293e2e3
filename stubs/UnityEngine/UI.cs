// Stand-in for UnityEngine.UI: the Text, Slider, Scrollbar and Button components the game's
// scripts read and write, holding their values as Unity's do. Written from the scripts' calls.
using System;

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text = "";
	}

	public class Slider : MonoBehaviour {
		public float minValue = 0, maxValue = 1;
		float current;
		public float value { get { return current; } set { current = Math.Clamp (value, minValue, maxValue); } }
	}

	public class Scrollbar : MonoBehaviour {
		float current;
		public float value { get { return current; } set { current = Math.Clamp (value, 0f, 1f); } }
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}
}
