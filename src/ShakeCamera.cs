/*
 * Moves the camera. While the static shake timer is positive and shakeBool is set, it jitters the
 * camera at random; once the timer drops below zero, it snaps the camera back to where it started
 * and clears shakeBool. During play, and only when not shaking, it eases the camera's x toward a
 * target of -0.25, 0 or 0.25, chosen by touches or mouse clicks on the left or right side. After
 * game over it eases x back to 0.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {

	/// <summary>
	/// Remaining shake time in seconds (decreaseFactor is 1). It counts down only while shakeBool
	/// is also true.
	/// </summary>
	public static float shake;
	private float shakeAmount;		
	private float decreaseFactor;
	Vector3 CameraInitialPos;
	float camSmooth;
	public static bool shakeBool;
	/// <summary>
	/// Current eased x of the camera, pulled a fraction toward camSmooth each frame.
	/// </summary>
	private float smoothFactorCam;

	// Use this for initialization
	void Start () {
		CameraInitialPos=transform.position;
		shake=0.0f;
		shakeAmount=0.8f;
		decreaseFactor=1.0f;
		camSmooth=0;
		shakeBool=false;
		smoothFactorCam=0;
	} 
	 
	
	// Update is called once per frame
	void Update () {
	
		//shake, then return to the initial position
		if(shake>0 && shakeBool)
		{
			// Each axis takes a separate random point, so x and y each land within -0.8 to 0.8; z
			// comes from the current position.
			transform.localPosition=new Vector3(Random.insideUnitSphere.x*shakeAmount,Random.insideUnitSphere.y*shakeAmount,transform.position.z);
			shake-=Time.deltaTime*decreaseFactor;
		}
		// A timer of exactly zero matches neither branch, so shakeBool would stay set.
		if(shake<0 && shakeBool)
		{
			shake=0;
			transform.position=CameraInitialPos;
			shakeBool=false;
		}

		if(!GameManager.gameStart && GameManager.gameOver)
		{
			camSmooth=0;
			// With Time.deltaTime*10 at 60 fps, each frame closes about a sixth of the gap, so x
			// settles near 0 within a fraction of a second.
			smoothFactorCam = Mathf.Lerp (smoothFactorCam, camSmooth, Time.deltaTime*10);
			transform.position = new Vector3 (smoothFactorCam, transform.position.y, transform.position.z);
				
		}
		// Steering is skipped during a shake, so the random shake position isn't overwritten by
		// the easing.
		if(GameManager.gameStart && !GameManager.gameOver && !shakeBool)
		{
		//smooth the camera movement
		smoothFactorCam = Mathf.Lerp (smoothFactorCam, camSmooth, Time.deltaTime*10);
		transform.position = new Vector3 (smoothFactorCam, transform.position.y, transform.position.z);

			
		//Screen touch to move side ways starts here..............................................
			if(Input.touchCount==1)
			{
				Touch t0=Input.GetTouch(0);
				
				if(t0.phase==TouchPhase.Stationary)
				{
					// The 5-pixel band either side of the midline changes nothing.
					if(t0.position.x>Screen.width*1/2+5)
					{
						camSmooth=0.25f;
					}
					if(t0.position.x<Screen.width*1/2-5)
					{
						camSmooth=-0.25f;	
					}
				}
				if(t0.phase==TouchPhase.Ended)
				{
					camSmooth=0;	
				}
			}
			// Two touches steer only when they are on opposite sides and the second is stationary:
			// second left with first right gives -0.25; first left with second right gives 0.25.
			if(Input.touchCount==2)
			{
				Touch t0=Input.GetTouch(0);
				Touch t1=Input.GetTouch(1);
				
				if(t1.phase==TouchPhase.Stationary)
				{
					if(t1.position.x<Screen.width*1/2-5)
					{
						if(t0.position.x>Screen.width*1/2+5)
						{
							camSmooth=-0.25f;
						}
					}
					if(t0.position.x<Screen.width*1/2-5)
					{
						if(t1.position.x>Screen.width*1/2+5)
						{
							camSmooth=0.25f;	
						}
					}	
				}
			}

		
		//screen touch to move the camera ends here >>>>>>>>>>>>>>>>>>>>>..
		
		
		
		//for mouse demos
		if(Input.GetMouseButtonDown(0))
		{
			// The mouse uses the outer thirds, so clicks in the middle third keep the current
			// target.
			if(Input.mousePosition.x>Screen.width*2/3){
				camSmooth=0.25f;
			}
			if(Input.mousePosition.x<Screen.width/3)
			{
				camSmooth=-0.25f;
			}
		}
		if(Input.GetMouseButtonUp(0))
		{	
			camSmooth=0f;
		}
		}//........mouse demos ends here
		

	}
}
