using UnityEngine;

public class leaderboard_btn : MonoBehaviour
{
		public float smoothFactorYTitle;
		private float toSmoothY;
		private float initialValueY;
			
		// Use this for initialization
		void Start ()
		{
			// Starting at the current x keeps the button still until play begins.
			toSmoothY = transform.position.x;
			smoothFactorYTitle = transform.position.x;
			initialValueY = transform.position.x;
		}
	
		// Update is called once per frame
		void Update ()
		{
			// Eases x toward the target; at 60 fps each frame closes about 3% of the gap.
			smoothFactorYTitle = Mathf.Lerp (smoothFactorYTitle, toSmoothY, Time.deltaTime * 2.0f);	
			transform.position = new Vector3(smoothFactorYTitle, transform.position.y, transform.position.z);

			if (!GameManager.gameOver && GameManager.gameStart) {
				toSmoothY = 10.0f;
			}

			if (GameManager.gameOver && !GameManager.gameStart) {
				toSmoothY = initialValueY;
			}
		}
}
