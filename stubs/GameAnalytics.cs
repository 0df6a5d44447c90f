// Stand-in for the analytics SDK (GameAnalyticsSDK), a service that cannot be had here: it logs each event.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public enum GAProgressionStatus
	{
		Undefined,
		Start,
		Complete,
		Fail
	}

	public static class GameAnalytics
	{
		public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, int score)
		{
			Debug.Log("GameAnalytics: " + progressionStatus + " " + progression01 + " " + progression02 + " " + progression03 + " " + score);
		}
	}
}
