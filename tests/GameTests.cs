/*
 * Drives the game through Session.Run command strings, then checks scene objects, game statics,
 * PlayerPrefs, GUI.drawn and the console text the stubs log. xUnit builds a new instance per test,
 * so the constructor runs before every test. It points Console at a fresh StringWriter so each
 * Debug.Log lands in log, empties PlayerPrefs, and rebuilds scene 0 with one frame already run.
 * The helpers bring a round to a known point; tests then set statics by hand where a value must be
 * fixed, run more commands and assert.
 */
using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads scene 0 through the example and plays it with the example's commands. One class,
/// so the tests run one at a time over the game's statics.
/// </summary>
public class GameTests {

	// Screen points of the menu's colliders and the game-over board's buttons.
	const string PlayButton = "touch 540 960 0", LeaderboardButton = "touch 252 672 0", RateButton = "touch 828 672 0", MoreGamesButton = "touch 540 538 0";
	/// <summary>
	/// Screen pixels count from the bottom left, like the touches above; a click runs a down frame
	/// then an up frame, and GUI.Button flips y against the 1920-pixel height, so BoardPlay hits
	/// the rect point (335, 1298) counted from the top.
	/// </summary>
	const string BoardPlay = "click 335 622", BoardLeaderboard = "click 770 622", BoardRate = "click 335 433";
	readonly StringWriter log = new StringWriter ();

	public GameTests () {
		Console.SetOut (log);
		PlayerPrefs.DeleteAll ();
		Session.Start ();
	}

	static GameObject Find (string name) {
		return Host.objects.First (o => o.name == name);
	}

	static void StartRound () {
		// Held 0 s: Frames(0) is 0, so only a Began frame and an Ended frame; the wait then adds
		// 60 frames.
		Session.Run (PlayButton);
		Session.Run ("wait 1");
	}

	/// <summary>A round in which nothing can hit the ship.</summary>
	static void StartRoundUnhit () {
		StartRound ();
		// Host.Colliders skips disabled colliders, so the ship takes part in no trigger pair.
		Find ("ship").GetComponent<Collider2D> ().enabled = false;
	}

	/// <summary>The centred ship meets the first obstacle about 6 s into the round; the round ends 2 s later.</summary>
	static void CrashAndEnd () {
		// 5.5 s is 330 frames and 2 s is 120; Frames rounds seconds times 60.
		Session.Run ("wait 5.5");
		Session.Run ("wait 2");
	}

	[Fact]
	public void Launch_SignsInLoadsAdsAndShowsTheBestScoreRankAndMedals () {
		// Set after Session.Start already ran its first frame; the test expects the best, rank and
		// medals to reflect it after the wait.
		PlayerPrefs.SetInt ("HighScore", 35);
		Session.Run ("wait 1");
		Assert.Contains ("GamePlay service Initialized", log.ToString ());
		Assert.Contains ("AdMob banner YOUR_BANNER_AD_UNIT_ID loaded", log.ToString ());
		Assert.True (Chartboost.hasMoreApps (CBLocation.HomeScreen));
		Assert.True (Find ("ship").transform.position.y < -9.9f);
		Assert.True (Find ("tap right").GetComponent<Renderer> ().enabled && Find ("tap left").GetComponent<Renderer> ().enabled);
		Assert.Equal ("35", Find ("best").GetComponent<TextMesh> ().text);
		Assert.Equal ("EXPERT", Find ("rank").GetComponent<TextMesh> ().text);
		Assert.Equal (1f, Find ("silver medal").GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (0.4f, Find ("gold medal").GetComponent<SpriteRenderer> ().color.a);
	}

	[Fact]
	public void PlayButton_StartsARound_AndEmptySpaceDoesNothing () {
		// A touch in the upper part of the screen, off the play button, must not start a round.
		Session.Run ("touch 540 1500 0");
		Assert.False (GameManager.gameStart);

		Session.Run (PlayButton);
		Assert.True (GameManager.gameStart);
		Assert.Contains ("AdMob banner YOUR_BANNER_AD_UNIT_ID hidden", log.ToString ());
		Assert.True (GameManager.interstitial1.IsLoaded ());
		Assert.Equal (1, GameManager.gameCount);
		Assert.True (Find ("steering hint").GetComponent<Renderer> ().enabled);
		Assert.False (Find ("tap right").GetComponent<Renderer> ().enabled);
		Assert.Equal (1f, Find ("Main Camera").GetComponent<AudioSource> ().volume);
		Session.Run ("wait 1");
		Assert.Equal (-3.5f, Find ("ship").transform.position.y, 1);
		Assert.True (Find ("title").transform.position.y > 5 && Find ("rate").transform.position.x > 3);

		Session.Run ("wait 3.5");
		Assert.False (Find ("steering hint").GetComponent<Renderer> ().enabled);
	}

	[Fact]
	public void Steering_FollowsTheHeldHalf_AndLiftingRecentres () {
		StartRoundUnhit ();
		// x 900 is right of the 540 centre; held 1 s means 60 Stationary frames between Began and
		// Ended.
		Session.Run ("touch 900 300 1");
		Assert.Equal (2f, Find ("ship").transform.position.x, 2);
		Assert.Equal (0.25f, Find ("Main Camera").transform.position.x, 2);
		Assert.Equal (-2.2f, Find ("effects").transform.position.x, 2);
		Session.Run ("wait 1");
		Assert.Equal (0f, Find ("ship").transform.position.x, 2);

		// 543 is three pixels right of centre, yet the ship is expected to stay at 0.
		Session.Run ("touch 543 300 1");
		Assert.Equal (0f, Find ("ship").transform.position.x, 2);
		// Fingers on opposite halves: the expected x follows the second finger, as the swapped
		// order below shows.
		Session.Run ("touch2 180 300 900 300 1");
		Assert.Equal (2f, Find ("ship").transform.position.x, 2);
		Session.Run ("touch2 900 300 180 300 1");
		Assert.Equal (-2f, Find ("ship").transform.position.x, 2);

		// Set directly, not through a command: Input.Clear resets mouseDown after the first of the
		// 60 frames, while mousePosition stays at x 100, left of centre.
		Input.mousePosition = new Vector3 (100, 960, 0);
		Input.mouseDown = true;
		Session.Run ("wait 1");
		Assert.Equal (-0.25f, Find ("Main Camera").transform.position.x, 2);
		Assert.Equal (-8.2f, Find ("hero2").transform.position.x, 2);
	}

	[Fact]
	public void Obstacles_FallInTheirLanes_LevelUpAfterTen_AndLeaveAtTheBottom () {
		StartRoundUnhit ();
		Session.Run ("wait 3.6");
		// Single: exactly one obstacle may exist 3.6 s (216 frames) after StartRoundUnhit.
		GameObject first = Host.objects.Single (o => o.GetComponent<obs1master> () != null);
		Assert.Contains (first.transform.position.x, new[] { -1.02f, 1.02f });
		Assert.Equal (0.9f, first.GetComponent<obs1master> ().speeder);
		Assert.True (first.transform.position.y < 10);

		Session.Run ("wait 4.8");
		Assert.Equal (1, enemycreator.levelUp);
		Assert.DoesNotContain (first, Host.objects);
		int spawned = Host.objects.Count (o => o.GetComponent<obs1master> () != null);
		Session.Run ("wait 4.5");
		Assert.True (Host.objects.Count (o => o.GetComponent<obs1master> () != null) < spawned);
		Session.Run ("wait 1.5");
		Assert.Contains (Host.objects, o => o.GetComponent<obs1master> () != null && o.GetComponent<obs1master> ().speeder == 1.1f);
	}

	[Fact]
	public void Score_RisesByOneForEachObstacleThatFallsPastTheShip () {
		StartRoundUnhit ();
		Session.Run ("wait 5.5");
		// Obstacles below y -4.5 count as past the ship; the score must equal that count, so none
		// of them may have left the scene yet.
		int past = Host.objects.Count (o => o.GetComponent<obs1master> () != null && o.transform.position.y < -4.5f);
		Assert.True (past > 0);
		Assert.Equal (past, Score.score);
		Assert.Equal (past.ToString (), Find ("score").GetComponent<TextMesh> ().text);
		Assert.Equal ("SCORE " + past, Find ("gameover score").GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void LiveScoreLabel_ShowsTheRunningScore () {
		StartRound ();
		Score.score = 4;
		Session.Run ("wait 0.1");
		// GUI.drawn is cleared before each frame's OnGUI, so it holds only the last frame's draws:
		// two labels with the score.
		Assert.Equal (new[] { "4", "4" }, GUI.drawn);
	}

	[Fact]
	public void Crash_HidesTheShip_StoresTheScore_ShowsAds_AndEndsTheRoundLater () {
		StartRound ();
		// Set by hand instead of scoring; the crash is expected to store this value under Score.
		Score.score = 5;
		Session.Run ("wait 5");
		Assert.False (hero.game);
		Assert.False (Find ("ship").GetComponent<Renderer> ().enabled);
		Assert.True (Find ("ship").GetComponent<hero> ().crash.isPlaying);
		Assert.True (ShakeCamera.shakeBool);
		Assert.Equal (5, PlayerPrefs.GetInt ("Score"));
		Assert.False (GameManager.gameOver);

		Session.Run ("wait 2.5");
		Assert.True (GameManager.gameOver);
		Assert.Equal (5, Score.score);
		Assert.Contains ("Chartboost interstitial shown at Default", log.ToString ());
		Assert.Contains ("AdMob banner YOUR_BANNER_AD_UNIT_ID shown", log.ToString ());
	}

	[Fact]
	public void Crash_WithoutAChartboostAd_ShowsTheAdMobInterstitialDue () {
		StartRound ();
		// Uses up the cached Default interstitial, which the stub's show removes, so at the crash
		// Chartboost has none to show.
		Chartboost.showInterstitial (CBLocation.Default);
		CrashAndEnd ();
		Assert.Contains ("AdMob interstitial YOUR_INTERSTITIAL_AD_UNIT_ID_1 shown", log.ToString ());
		Assert.False (GameManager.interstitial1.IsLoaded ());
	}

	[Fact]
	public void GameOver_SavesTheBest_ShowsTheBoard_AndItsButtonsWork () {
		PlayerPrefs.SetInt ("HighScore", 3);
		StartRound ();
		// A 0 s touch is one tap, which highestTaps is expected to record as 1.
		Session.Run ("touch 900 300 0");
		Score.score = 12;
		CrashAndEnd ();
		Session.Run ("wait 2");
		Assert.Equal (12, PlayerPrefs.GetInt ("HighScore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("highestTaps"));
		Assert.Equal (new[] { "[grey]", "[gameOver]", "[scoreBoard]", "[medal1]", "1", "1", "12", "12", "[playfriends]" }, GUI.drawn);
		Assert.Equal ("ROOKIE", Find ("rank").GetComponent<TextMesh> ().text);
		Assert.Equal (0.4f, Find ("Main Camera").GetComponent<AudioSource> ().volume);
		Assert.Equal (0f, Find ("Main Camera").transform.position.x, 2);
		Assert.Equal (3f, Find ("title").transform.position.y, 1);

		Session.Run (BoardLeaderboard);
		Assert.Contains ("Leaderboard YOUR_LEADERBOARD_ID: best 12", log.ToString ());
		Session.Run (BoardRate);
		Assert.Contains ("OpenURL https://itunes.apple.com/", log.ToString ());
		// Play on the board is expected to reset gameOver, gameStart, waiter, the score and the
		// taps.
		Session.Run (BoardPlay);
		Assert.False (GameManager.gameOver || GameManager.gameStart || guiManager.waiter);
		Assert.Equal (0, Score.score + GameManager.taps);
	}

	[Fact]
	public void SpaceAfterGameOver_ReturnsToTheMenu_AndALowerScoreKeepsTheBest () {
		PlayerPrefs.SetInt ("HighScore", 50);
		StartRound ();
		Score.score = 12;
		CrashAndEnd ();
		Assert.Equal (50, PlayerPrefs.GetInt ("HighScore"));
		Session.Run ("key space");
		Assert.False (GameManager.gameOver || GameManager.gameStart);
		Assert.Equal (0, Score.score);
	}

	[Fact]
	public void LeaderboardButton_ReportsTheBestScoreAndShowsTheBoard () {
		PlayerPrefs.SetInt ("HighScore", 42);
		// The logged best of 42 shows the stored HighScore was reported before the board was
		// shown.
		Session.Run (LeaderboardButton);
		Assert.Contains ("Leaderboard YOUR_LEADERBOARD_ID: best 42", log.ToString ());
	}

	[Fact]
	public void RateButton_OpensTheStorePage () {
		Session.Run (RateButton);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", log.ToString ());
	}

	[Fact]
	public void MoreGamesButton_ShowsTheCachedPageASecondLater_ElseCachesIt () {
		// Not shown on the tap itself but one second later; a second tap, with nothing cached, is
		// expected to cache again.
		Session.Run (MoreGamesButton);
		Assert.DoesNotContain ("more apps shown", log.ToString ());
		Session.Run ("wait 1");
		Assert.Contains ("Chartboost more apps shown at Home Screen", log.ToString ());
		Session.Run (MoreGamesButton);
		Assert.True (Chartboost.hasMoreApps (CBLocation.HomeScreen));
	}

	[Fact]
	public void Scrollers_MoveLeftInRounds_AndLeaveThroughTheZoneOrWhenNoRoundRuns () {
		Session.Run ("wait 2.1");
		Assert.DoesNotContain (Host.objects, o => o.name == "updown pipes");
		StartRoundUnhit ();
		Session.Run ("wait 2.1");
		GameObject pipes = Host.objects.Single (o => o.name == "pipes");
		Assert.True (pipes.transform.position.x < 6);
		Assert.Contains (Host.objects, o => o.name == "updown pipes" && o.transform.position.x < 6);
		Session.Run ("wait 8");
		Assert.DoesNotContain (pipes, Host.objects);
	}

	[Fact]
	public void Hero2_RestartReloadsTheScene_AndAnEnemyHitEndsTheRound () {
		GameObject ship = Find ("ship");
		// Screen y 1895 is 25 pixels from the top in GUI rects; the reload runs at the frame's
		// end, so the ship found before is gone and a rebuilt one takes its name.
		Session.Run ("click 50 1895");
		Assert.DoesNotContain (ship, Host.objects);
		Assert.Contains (Host.objects, o => o.name == "ship");

		StartRound ();
		// A new GameObject enters Host.objects at once; its default 1 by 1 box, put on hero2's
		// position, is expected to overlap hero2's collider in the next frame's Triggers.
		GameObject enemy = new GameObject ("enemy") { tag = "Enemy" };
		enemy.AddComponent<Collider2D> ();
		enemy.transform.position = Find ("hero2").transform.position;
		Session.Run ("wait 3");
		Assert.True (GameManager.gameOver && guiManager.waiter && !GameManager.gameStart);
		Assert.Equal (3f, Find ("title").transform.position.y, 1);
	}

	[Fact]
	public void UnknownCommand_IsReportedAndSkipped () {
		// Two numbers where touch needs three: the tuple's count is 2, no case matches, and no
		// frame runs.
		Assert.Equal ("unknown command: touch 1 2", Session.Run ("touch 1 2"));
	}
}
