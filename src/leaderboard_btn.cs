/*
 * Slides the object's x toward 10 while a game runs, then back to its starting x after game over,
 * easing by Lerp each frame.
 */
using UnityEngine;

public class leaderboard_btn : MonoBehaviour
{
		public float smoothFactorYTitle;
		private float toSmoothX;
		private float initialValueX;
			
		// Use this for initialization
		void Start ()
		{
			toSmoothX = transform.position.x;
			smoothFactorYTitle = transform.position.x;
			initialValueX = transform.position.x;
		}
	
		// Update is called once per frame
		void Update ()
		{
			// Covers deltaTime*2 of the remaining gap per frame, about 3% at 60 fps.
			smoothFactorYTitle = Mathf.Lerp (smoothFactorYTitle, toSmoothX, Time.deltaTime * 2.0f);	
			transform.position = new Vector3(smoothFactorYTitle, transform.position.y, transform.position.z);

			if (!GameManager.gameOver && GameManager.gameStart) {
				toSmoothX = 10.0f;
			}

			if (GameManager.gameOver && !GameManager.gameStart) {
				toSmoothX = initialValueX;
			}
		}
}
