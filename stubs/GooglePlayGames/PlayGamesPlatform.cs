// Stand-in for the Google Play Games plugin's platform: Activate makes it Social.Active, and it
// hands sign-in, scores and the leaderboard on to the client that PlayGamesClientFactory gives.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	/// <summary>Also the local user, whose sign-in goes through the same client.</summary>
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		private readonly IPlayGamesClient client;

		private PlayGamesPlatform (IPlayGamesClient client) {
			this.client = client;
		}

		public static PlayGamesPlatform Activate () {
			PlayGamesPlatform platform = new PlayGamesPlatform (PlayGamesClientFactory.GetPlatformPlayGamesClient ());
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate (Action<bool> callback) {
			client.Authenticate (callback);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			client.SubmitScore (board, score, callback);
		}

		public void ShowLeaderboardUI () {
			client.ShowLeaderboardUI ();
		}

		public ILeaderboard CreateLeaderboard () {
			return new PlayGamesLeaderboard ();
		}

		public IAchievement CreateAchievement () {
			return new PlayGamesAchievement ();
		}
	}

	public class PlayGamesLeaderboard : ILeaderboard {
	}

	public class PlayGamesAchievement : IAchievement {
		public string id { get; set; }
	}
}
