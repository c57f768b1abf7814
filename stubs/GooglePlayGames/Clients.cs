// Stand-in for the Google Play Games plugin's clients: the editor's, which can't sign in, and the
// phone's, which stands in for the Play Games service itself. No service is reached.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames.BasicApi {

	public interface IPlayGamesClient {
		void Authenticate (Action<bool> callback);
		void SubmitScore (string board, long score, Action<bool> callback);
		void ShowLeaderboardUI ();
	}

	/// <summary>The editor's client: every sign-in and score fails.</summary>
	public class DummyClient : IPlayGamesClient {
		public void Authenticate (Action<bool> callback) {
			callback (false);
		}

		public void SubmitScore (string board, long score, Action<bool> callback) {
			callback (false);
		}

		public void ShowLeaderboardUI () {
		}
	}
}

namespace GooglePlayGames.Android {
	using GooglePlayGames.BasicApi;

	/// <summary>Sign-in succeeds; each board keeps the best score reported to it.</summary>
	public class AndroidClient : IPlayGamesClient {
		private readonly Dictionary<string, long> best = new Dictionary<string, long> ();

		public void Authenticate (Action<bool> callback) {
			callback (true);
		}

		public void SubmitScore (string board, long score, Action<bool> callback) {
			if (!best.ContainsKey (board) || score > best[board]) best[board] = score;
			callback (true);
		}

		public void ShowLeaderboardUI () {
			foreach (KeyValuePair<string, long> board in best) Debug.Log ("Leaderboard " + board.Key + ": best " + board.Value);
		}
	}
}
