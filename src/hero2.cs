/*
 * Steers a second player object between x -8.2 and -2.2 with the same eased movement as hero,
 * using both touch and mouse input. It ends the round at once when it touches an Enemy-tagged
 * collider, and draws a Restart button that reloads scene 0.
 */
using UnityEngine;

public class hero2 : MonoBehaviour {

		public static bool stop;
		private float toSmooth;
		private float smoothFactor;

		void Start () {
				stop = false;
				toSmooth = -4.2f;
				smoothFactor = -4.2f;
		}
	
		void Update () {
				if (GameManager.gameStart && !GameManager.gameOver) 
				{
						smoothFactor = Mathf.Lerp (smoothFactor, toSmooth, Time.deltaTime * 10f);
						transform.position = new Vector3 (smoothFactor, transform.position.y, transform.position.z);

					
						if(transform.position.x < -8.2f) 
						{
								transform.position = new Vector3(-8.2f, transform.position.y, transform.position.z);
						}
						if(transform.position.x > -2.2f) 
						{
						transform.position = new Vector3(-2.2f, transform.position.y, transform.position.z);
						}
				}
				// Input is read even when no round is running. toSmooth can change while the
				// position stays frozen, and the jump shows once a round starts.
				if (Input.touchCount == 1) 
				{
						Touch touch1 = Input.GetTouch(0);
						if (touch1.phase == TouchPhase.Stationary) 
						{
								if (touch1.position.x > Screen.width*1/2 + 5f) 
								{
										toSmooth = -2.2f;
								}
								if (touch1.position.x < Screen.width*1/2 - 5f) 
								{
										toSmooth = -8.2f;
								}
								
						}
						

						// Only a Canceled touch recentres to -4.2; an Ended one does not, so
						// lifting a single finger leaves the target where it was.
						if (touch1.phase == TouchPhase.Canceled) 
						{
								toSmooth = -4.2f;							
						}
				}
				if (Input.touchCount == 2)
				{
						Touch touch1 = Input.GetTouch(0);
						Touch touch2 = Input.GetTouch(1);
						if(touch2.phase == TouchPhase.Stationary) 
						{
								
								if(touch2.position.x < Screen.width*1/2 - 5f) 
								{
										if(touch1.position.x > Screen.width*1/2 + 5f) 
										{
												// Touches on opposite halves aim for -6.2, halfway
												// between the centre (-4.2) and the left limit
												// (-8.2).
												toSmooth = -6.2f;

										}
								}

								if (touch1.position.x < Screen.width*1/2 - 5f) 
								{
										if (touch2.position.x > Screen.width*1/2 + 5f) 
										{
												toSmooth = -6.2f;
										}
								}
						}
						
				}
				if(Input.GetMouseButtonDown(0)) 
				{
						// The mouse uses the outer thirds rather than halves. A click in the
						// middle third leaves toSmooth alone until the release recentres it.
						if(Input.mousePosition.x > Screen.width*2/3) 
						{
								toSmooth = -2.2f;
						}
						if(Input.mousePosition.x < Screen.width/3) 
						{
								toSmooth = -8.2f;
						}
				}
				if(Input.GetMouseButtonUp(0)) 
				{
						toSmooth = -4.2f;
				}

	
				
		}

		void OnGUI() 
		{
			
				if(GUI.Button(new Rect(0,0,100,50), "Restart")) 
				{
						// Reloading scene 0 runs the Start methods again, which reset the static
						// flags they set.
						Application.LoadLevel(0);
				}

		}

		void OnTriggerEnter2D(Collider2D Other) 
		{
				if (GameManager.gameStart && !GameManager.gameOver && Other.gameObject.tag == "Enemy") 
				{
						// Ends the round at once, as hero does 2 s after its crash.
						GameManager.gameStart = false;
						GameManager.gameOver = true;
						guiManager.waiter = true;
					
						
				}
		}


}
