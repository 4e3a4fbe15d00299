// Stand-in for the engine's ad service (not rebuilt): no ad is fetched. Show hands the callback the viewer's
// answer, a setting of this stand-in that the host or a test sets (Finished until then).
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult viewerAnswer = ShowResult.Finished;
		public static bool isInitialized;
		public static bool isShowing;

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return isInitialized;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Ad shown (" + (placementId ?? "default placement") + "): " + viewerAnswer);
			options.resultCallback?.Invoke(viewerAnswer);
		}
	}
}
