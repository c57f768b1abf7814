/*
 * While a game runs, drifts the object left and bobs it up and down; removes it as soon as no game
 * is running.
 */
using UnityEngine;

public class move_updown : MonoBehaviour {
	
	private float temp_updown;
	private float startingypos;
	public bool up;
	private float up_max;
	
	// Use this for initialization
	void Start () {
		
		startingypos = transform.position.y;
		temp_updown = 0;
		up_max = 1;
		up = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (!GameManager.gameOver && GameManager.gameStart ) {
			transform.Translate(-Time.deltaTime * 2.3f, 0, 0);


			// Sets y absolutely, ping-ponging between 0 and 2, one full up-and-down cycle every
			// 0.8 seconds.
			transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time * 5.0f, 2.0f), transform.position.z);
		
		}

		if(!GameManager.gameStart){
			Destroy (gameObject);
		}
	}
}
