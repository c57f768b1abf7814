/*
 * Slides this object's x between -8.2 and -2.2, easing toward a target chosen by touch or mouse
 * input on either side of the screen; -4.2 is the rest position. The easing and clamping run only
 * during play. Input is read every frame, so the target can change outside play.
 */
using UnityEngine;

public class effects : MonoBehaviour {
	public static bool stop;
	private float toSmooth;
	private float smoothFactor;

	// Use this for initialization
	void Start () {
		stop=false;
		toSmooth=-4.2f;
		smoothFactor=-4.2f;
	}

	
	// Update is called once per frame
	void Update () {

		if (GameManager.gameStart && !GameManager.gameOver) {
			smoothFactor = Mathf.Lerp (smoothFactor, toSmooth, Time.deltaTime*10);
			transform.position=new Vector3(smoothFactor,transform.position.y,transform.position.z);
		// The clamp keeps x within [-8.2, -2.2] even if the eased value overshoots on a long
		// frame.
		if (transform.position.x < -8.2f) {
			transform.position=new Vector3(-8.2f,transform.position.y,transform.position.z);
				}
		if (transform.position.x > -2.2f) {
			transform.position=new Vector3(-2.2f,transform.position.y,transform.position.z);
				}
		}

	
	
		//Screen touch to move the effects ........................smartly...............
		if(Input.touchCount==1)
		{
			Touch t0=Input.GetTouch(0);
			
			if(t0.phase==TouchPhase.Stationary){
				if(t0.position.x>Screen.width*1/2+5){
				toSmooth=-2.2f;
					}
				if(t0.position.x<Screen.width*1/2-5){
				toSmooth=-8.2f;	
				}
			}
			// A single touch resets the target only on Canceled, not on Ended, so lifting a finger
			// leaves the target as it was.
			if(t0.phase==TouchPhase.Canceled)
			{
				toSmooth=-4.2f;
			}
		}
		if(Input.touchCount==2)
		{
			Touch t0=Input.GetTouch(0);
			Touch t1=Input.GetTouch(1);
			
			// Two touches on opposite sides both give -6.2, between the two extremes.
			if(t1.phase==TouchPhase.Stationary)
			{
				if(t1.position.x<Screen.width*1/2-5)
					{
						if(t0.position.x>Screen.width*1/2+5)
						{
							toSmooth=-6.2f;
						}
					}
				if(t0.position.x<Screen.width*1/2-5)
				{
					if(t1.position.x>Screen.width*1/2+5)
					{
						toSmooth=-6.2f;	
					}
				}	
			}
		}//touch to move ends here....
		
		
		//for mouse demos
		if(Input.GetMouseButtonDown(0))
		{
			if(Input.mousePosition.x>Screen.width*2/3){
				toSmooth=-2.2f;
			}
			if(Input.mousePosition.x<Screen.width/3)
			{
				toSmooth=-8.2f;
			}
		}
		// Releasing the mouse returns the target to rest at -4.2.
		if(Input.GetMouseButtonUp(0))
		{	
			toSmooth=-4.2f;
		}


	}
}
