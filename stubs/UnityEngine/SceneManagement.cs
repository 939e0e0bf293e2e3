// Stand-in for UnityEngine.SceneManagement: scene loads by build index or name, at the end of the
// frame, and in the background through an AsyncOperation. Written from the game's calls.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static void LoadScene (string sceneName) { Engine.LoadLevel (sceneName); }
		public static void LoadScene (int sceneBuildIndex) { Engine.LoadLevel (sceneBuildIndex); }

		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex) {
			var op = new AsyncOperation { scene = sceneBuildIndex };
			Engine.loads.Add (op);
			return op;
		}
	}
}
