/*
 * Moves the player sideways toward whichever half of the screen is held, counts taps, and handles
 * the crash that ends a round. Update eases x toward toSmooth (-2, 0 or 2) and y toward its
 * starting height, and sinks the player toward -10 while no round has started. When it touches an
 * Enemy-tagged collider, it hides itself and clears the static game flag, which also stops
 * enemycreator. It then saves the score and starts coroutines: one shows a banner and one ends the
 * round, both after 2 s, and one interstitial may be shown after 1 s.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class hero : MonoBehaviour {

		private float toSmooth;
		private float smoothFactor;
		private float toSmoothY;
		private float smoothFactorY;

		public float initialPosY;

		public GameObject tapRight;
		public ParticleSystem crash;
		/// <summary>
		/// Cleared at the crash. This blocks a second crash from being handled and stops
		/// enemycreator from spawning.
		/// </summary>
		public static bool game;
		/// <summary>
		/// While true, the next Update shows the player, enables its collider and restarts the
		/// trail, then clears the flag. This undoes what the crash handler disabled.
		/// </summary>
		public static bool rend;
		public AudioClip BgSounds, crashSound;
		public ParticleSystem trail;

		void Start () {
				game = true;
				toSmooth = 0f;
				smoothFactor = 0f;
				initialPosY = transform.position.y;
				toSmoothY = initialPosY;
				transform.position = new Vector3 (smoothFactor, transform.position.y, transform.position.z);
				rend = true;


		}
	
		void Update () {
				if(rend) 
				{
						GetComponent<PolygonCollider2D>().enabled = true;
						GetComponent<Renderer>().enabled = true;
						trail.Play();

						rend = false;

				}
				if (!GameManager.gameStart) 
				{
						toSmoothY = -10f;
						// Lerp with t = deltaTime*10 closes a fixed share of the remaining gap
						// each frame, about 17% at 60 fps (10/60), so the motion slows near the
						// target. Below 10 fps t reaches 1 and the position snaps.
						smoothFactorY = Mathf.Lerp (smoothFactorY, toSmoothY, Time.deltaTime * 10f);
						transform.position = new Vector3 (smoothFactor, smoothFactorY, transform.position.z);
				}
				if (GameManager.gameStart && !GameManager.gameOver) 
				{
						toSmoothY = initialPosY;
						smoothFactor = Mathf.Lerp (smoothFactor, toSmooth, Time.deltaTime * 10f);
						smoothFactorY = Mathf.Lerp (smoothFactorY, toSmoothY, Time.deltaTime * 10f);
						transform.position = new Vector3 (smoothFactor, smoothFactorY, transform.position.z);
						if (transform.position.x > 2f) {
								transform.position = new Vector3 (2f, transform.position.y, transform.position.z);
						}
						if (transform.position.x < -2f) {
								transform.position = new Vector3 (-2f, transform.position.y, transform.position.z);
						}
				}
				if (GameManager.gameStart && !GameManager.gameOver) 
				{
						
						// Each touch that begins during the round counts as a tap.
						for (int i = 0; i < Input.touchCount; i++) 
						{
								if (Input.GetTouch(i).phase == TouchPhase.Began) 
								{
										GameManager.taps++;
								}
						}

						// Only a touch in the Stationary phase steers, so a moving finger changes
						// nothing until it rests. Touches within 5 pixels of the centre line also
						// leave toSmooth unchanged.
						if (Input.touchCount == 1) 
						{
								Touch touch1 = Input.GetTouch(0);
								if (touch1.phase == TouchPhase.Stationary) 
								{
										if (touch1.position.x > Screen.width*1/2 + 5f) 
										{
												toSmooth = 2f;
								}
										if (touch1.position.x < Screen.width*1/2 - 5f) 
										{
												toSmooth = -2f;
										}
								
								}


								if (touch1.phase == TouchPhase.Ended) 
								{
										toSmooth = 0f;
										

										
								}
						}
						// With touches on opposite halves, the second touch in Input's list
						// decides the direction, and only while it is stationary. Second left and
						// first right targets -2; second right and first left targets 2.
						if (Input.touchCount == 2) 
						{
								Touch touch1 = Input.GetTouch(0);
								Touch touch2 = Input.GetTouch(1);
								if (touch2.phase == TouchPhase.Stationary) {
										if (touch2.position.x < Screen.width * 1 / 2 - 5f) {
												if (touch1.position.x > Screen.width * 1 / 2 + 5f) {
														toSmooth = -2f;
		
												}
										}

										if (touch1.position.x < Screen.width * 1 / 2 - 5f) {
												if (touch2.position.x > Screen.width * 1 / 2 + 5f) {
														toSmooth = 2f;
												}
										}
								}

						}
				
				}

		}


		void OnTriggerEnter2D(Collider2D Other) 
		{
				// Requiring game to be true stops a second Enemy contact in the next two seconds
				// from running the crash handling again.
				if (GameManager.gameStart && !GameManager.gameOver && Other.gameObject.tag == "Enemy" && game == true) 
				{

						GetComponent<Renderer>().enabled = false;
						GetComponent<PolygonCollider2D>().enabled = false;
						trail.Stop();
						crash.Play();
						PlayerPrefs.SetInt("Score", Score.score);
						AudioSource.PlayClipAtPoint(crashSound, Camera.main.transform.position);
						ShakeCamera.shakeBool = true;
						ShakeCamera.shake = 0.4f;
						blastBg.blast = 1f;
						game = false;
						tutrorial.timer = 0f;
						// The banner and the end of the round both wait 2 s. Any interstitial is
						// scheduled for 1 s, before gameOver is set.
						StartCoroutine(AdwaitAdmob(2f));
						StartCoroutine(wait(2f));
						// Chartboost takes priority, and the AdMob interstitials are tried only
						// when it has none ready. gameCount mod 9 picks which one: 1, 4 or 7
						// selects interstitial1, 2 or 3, so at most one shows per crash.
						if (Chartboost.hasInterstitial (CBLocation.Default)) 
						{
								StartCoroutine (Adwait (1f));
						}
						else 
						{
								if(GameManager.gameCount%9 == 1 && GameManager.interstitial1.IsLoaded())
								{
										StartCoroutine(AdwaitGoogleInterstitial(1f));
								}
								if(GameManager.gameCount%9 == 4 && GameManager.interstitial2.IsLoaded())
								{
										StartCoroutine(AdwaitGoogleInterstitial2(1f));
								}
								if(GameManager.gameCount%9 == 7 && GameManager.interstitial3.IsLoaded())
								{
										StartCoroutine(AdwaitGoogleInterstitial3(1f));
								}
						}
						
						
						Debug.Log(GameManager.gameCount%9+ "GAMECOUNT RESIDUE");
						
						// On residues 2, 5 and 8, one past each interstitial's turn, that
						// interstitial is destroyed if it is still loaded.
						if(GameManager.gameCount%9 == 2 && GameManager.interstitial1.IsLoaded())
						{
								GameManager.interstitial1.Destroy();
						}
						if(GameManager.gameCount%9 == 5 && GameManager.interstitial2.IsLoaded())
						{
								GameManager.interstitial2.Destroy();
						}
						if(GameManager.gameCount%9 == 8 && GameManager.interstitial3.IsLoaded())
						{
								GameManager.interstitial3.Destroy();
						}
						
				}
		}

		private IEnumerator AdwaitGoogleInterstitial (float timer)
		{
				
				yield return new WaitForSeconds(timer);
				GameManager.interstitial1.Show();
				Debug.Log("Google Interstitial AD DISPLAYED");
		}
		private IEnumerator AdwaitGoogleInterstitial2 (float timer)
		{
				
				yield return new WaitForSeconds(timer);
				GameManager.interstitial2.Show();
				Debug.Log("Google Interstitial AD DISPLAYED");
		}
		private IEnumerator AdwaitGoogleInterstitial3 (float timer)
		{
				
				yield return new WaitForSeconds(timer);
				GameManager.interstitial3.Show();
				Debug.Log("Google Interstitial AD DISPLAYED");
		}

		/// <summary>
		/// Ends the round 2 s after the crash by setting the shared flags. Once those are set, the
		/// round-running logic here and in enemycreator no longer runs.
		/// </summary>
		private IEnumerator wait(float timer) 
		{

				yield return new WaitForSeconds (timer);

				GameManager.gameOver = true;
				GameManager.gameStart = false;
				guiManager.waiter = true;
		}

		private IEnumerator Adwait(float timer)
		{
				yield return new WaitForSeconds (timer);
				Chartboost.showInterstitial (CBLocation.Default);
				Debug.Log ("CHARTBOOST AD DISPLAYED");
		}
		private IEnumerator AdwaitAdmob(float timer)
		{
				yield return new WaitForSeconds (timer);
				GameManager.bannerView.Show();
				Debug.Log ("ADMOB AD DISPLAYED");
		}
	
}
