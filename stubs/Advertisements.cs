// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), which no registry here serves:
// Initialize marks it initialised, a placement is ready once it is, and Show prints the placement
// and reports the video as watched to the end. Written from LevelLockManager's calls.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId) {
			isInitialized = true;
		}

		public static bool IsReady (string placementId) {
			return isInitialized;
		}

		public static void Show (string placementId, ShowOptions showOptions) {
			Debug.Log ("Unity Ads shows " + placementId);
			showOptions.resultCallback (ShowResult.Finished);
		}
	}
}
