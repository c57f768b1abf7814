// Stand-in for the Unity engine: the Social API, handing each call on to Social.Active, which a
// platform plug-in sets.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public static class Social {
		/// <summary>
		/// Null until a plug-in sets it, so each call below throws; Unity's Social.Active falls
		/// back to a default platform.
		/// </summary>
		public static ISocialPlatform Active;

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore (score, board, callback);
		}

		public static void ShowLeaderboardUI () {
			Active.ShowLeaderboardUI ();
		}

		public static ILeaderboard CreateLeaderboard () {
			return Active.CreateLeaderboard ();
		}

		public static IAchievement CreateAchievement () {
			return Active.CreateAchievement ();
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ShowLeaderboardUI ();
		ILeaderboard CreateLeaderboard ();
		IAchievement CreateAchievement ();
	}

	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
	}

	public interface ILeaderboard {
	}

	public interface IAchievement {
		string id { get; set; }
	}
}
