/*
 * Drives the menu and the start of each round. Awake signs in to Google Play Games, and Start
 * resets the shared static counters and loads a bottom banner. Update turns a single touch on a 2D
 * collider named play, rate, leaderboard or moregames into that button's action. Pressing play
 * resets static state held by other classes, loads one of three rotating interstitials and caches
 * Chartboost content; the wait coroutine then lets play begin one second later.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using GooglePlayGames;
using ChartboostSDK;

public class GameManager : MonoBehaviour {
	public static bool gameStart;
	public static int score;
	public static int taps;
	/// <summary>
	/// Counts the play presses since Start; its value modulo 9 decides which interstitial gets
	/// loaded.
	/// </summary>
	public static int gameCount;
    public AudioClip click;
    public AudioClip rocket;
    public static bool gameOver = false;
	public static InterstitialAd interstitial1;
	public static InterstitialAd interstitial2;
	public static InterstitialAd interstitial3;
	private RaycastHit hit;
	public static BannerView bannerView;

    void Awake ()
	{

		PlayGamesPlatform.Activate ();
		// This callback only logs success; pressing the leaderboard button runs sign-in again.
		Social.localUser.Authenticate (ProcessAuthenticationInitial);

	}

	// Use this for initialization
	void Start () {

		score = 0;
		taps = 0;
		gameOver = false;
		gameStart = false;
		gameCount = 0;

		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR")  // Simulator.
				.AddTestDevice("YOUR_TEST_DEVICE_ID") .Build();
		bannerView.LoadAd(request);

        if(!Chartboost.hasMoreApps(CBLocation.HomeScreen)){
            Chartboost.cacheMoreApps(CBLocation.HomeScreen);
            Debug.Log ("CACHING");
        }
	

	}

	
	// Update is called once per frame
	void Update () {
        
       // Menu input is read only between rounds and only for a lone touch, so multitouch and
       // touches during play are ignored.
       if(gameStart == false && Input.touchCount == 1){
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);  
				// Casts from the touch point along the camera ray; the buttons are told apart by
				// the name of the collider that is hit.
				RaycastHit2D hit = Physics2D.Raycast (ray.origin,ray.direction);         
				if (hit) {
					Debug.Log(hit.transform.gameObject.name);
					if(hit.collider.name =="play"){
						bannerView.Hide ();
						Debug.Log(gameCount+"GC");
						// Loads interstitial1, interstitial2 or interstitial3 when gameCount mod 9
						// is 0, 3 or 6. The first play (0) loads interstitial1, the fourth (3)
						// loads interstitial2, the seventh (6) loads interstitial3 and the tenth
						// (9) loads interstitial1 again; other plays load none.
						if(gameCount%9==0){
							interstitial1 = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID_1");
							Debug.Log("STEP1");
							AdRequest request1 = new AdRequest.Builder().AddTestDevice("SIMULATOR")  // Simulator.
							.AddTestDevice("YOUR_TEST_DEVICE_ID")   .Build();
							interstitial1.LoadAd(request1);
						}
						if(gameCount%9==3){
							interstitial2 = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID_2");
							Debug.Log("STEP1");
							AdRequest request2 = new AdRequest.Builder().AddTestDevice("SIMULATOR")  // Simulator.
								.AddTestDevice("YOUR_TEST_DEVICE_ID")   .Build();
							interstitial2.LoadAd(request2);
						}
						if(gameCount%9==6){
							interstitial3 = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID_3");
							Debug.Log("STEP1");
							AdRequest request3 = new AdRequest.Builder().AddTestDevice("SIMULATOR")  // Simulator.
								.AddTestDevice("YOUR_TEST_DEVICE_ID")   .Build();
							interstitial3.LoadAd(request3);
						}
						Debug.Log("STEP2");
						// The increment comes after the checks, so the very first play, with
						// gameCount 0, hits the interstitial1 case.
						gameCount++;
						AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);
						AudioSource.PlayClipAtPoint (rocket,Camera.main.transform.position);
						// Resets static state in other classes so each round starts fresh,
						// including zeroing the displayed Score.score.
						blastBg.blast =0.5f;
						hero.rend=true;
						enemycreator.counter = 0;
						enemycreator.levelUp = 0;
						Score.score =0;
						enemycreator.respawnTimer =-4;
						gameStart=true;
						gameOver =false;
						tutrorial.Move_tutorial = true;
						enemycreator.delayTime = 0.5f;
						// gameStart is already true, but hero.game stays false until this
						// one-second delay ends.
						StartCoroutine(wait(1f));

                        Debug.Log("CACHING T/F" + Chartboost.hasInterstitial(CBLocation.Default));

                        if(!Chartboost.hasMoreApps(CBLocation.HomeScreen)){
							Chartboost.cacheMoreApps(CBLocation.HomeScreen);
							Debug.Log ("CACHING");
							}
						else
						{
							Debug.Log("CACHED CHARTBOOST ALREADY");
						}
						if(!Chartboost.hasInterstitial(CBLocation.Default)){
							Chartboost.cacheInterstitial(CBLocation.Default);
							Debug.Log ("CACHING");	
						}
						else
						{
							Debug.Log("CACHED CHARTBOOST ALREADY");
						}


					}

					if(hit.collider.name =="rate"){
						AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.quarovel.vortex");
					}
                    if(hit.collider.name =="leaderboard"){
						AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);
						Social.localUser.Authenticate (ProcessAuthentication);
						}
                   if(hit.collider.name =="moregames"){
						AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);

						// More-apps content is shown one second later only if it is already
						// cached; otherwise caching starts, so a later tap can show it.
						if(Chartboost.hasMoreApps(CBLocation.HomeScreen)){
							StartCoroutine(AdwaitMoreApps(1f));
						}
						else if(!Chartboost.hasMoreApps(CBLocation.HomeScreen)){
                            Chartboost.cacheMoreApps(CBLocation.HomeScreen);
							Debug.Log ("CACHING");
							}
					}
								
				}

			}
		}
		
	}

	IEnumerator wait(float timer){
		yield return new WaitForSeconds (timer);
		hero.game = true;
	}

	IEnumerator AdwaitMoreApps(float timer){
		yield return new WaitForSeconds (timer);
		Chartboost.showMoreApps(CBLocation.HomeScreen);
		Debug.Log ("CHARTBOOST AD DISPLAYED");
	}

	
	public void ProcessAuthentication (bool result) {
		if (result) {
			// Reports the best score that Score saves under HighScore; OnSubmit runs afterwards.
			Social.ReportScore ( PlayerPrefs.GetInt("HighScore"), "YOUR_LEADERBOARD_ID", OnSubmit);

		} else {
			Debug.Log ("Authentication Failed");
		}
	}

	public void OnSubmit (bool result) {
		// The leaderboard opens whether or not the report succeeded.
		Social.ShowLeaderboardUI ();
		Debug.Log ("LeaderBoard Displayed");
	}

	public void ProcessAuthenticationInitial (bool result) {
		if (result) {
			Debug.Log ("GamePlay service Initialized");
		} 

	}

}
