/*
 * Shows Score.score as text and slides it vertically. Between rounds it saves any new best score
 * and tap count to PlayerPrefs and eases toward y 12; during a round it eases back to its starting
 * height.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	public static int score;
	private float smoothFactor;
	private float toSmoothY;
	private float initialValueY;

	void Start () {

		score = 0;
		toSmoothY = transform.position.y;
		smoothFactor = transform.position.y;
		initialValueY = transform.position.y;

	}
	
	// Update is called once per frame
	void Update () {

		GetComponent<TextMesh>().text = score.ToString();

		// Each frame closes about deltaTime*3 of the remaining gap; at 60 fps that is roughly 5%.
		smoothFactor = Mathf.Lerp (smoothFactor, toSmoothY, Time.deltaTime*3);
		transform.position = new Vector3(transform.position.x,smoothFactor,transform.position.z);

		// Both halves need gameStart to be false, so this runs on every frame outside a round,
		// whatever gameOver is.
		if ((GameManager.gameOver == false && GameManager.gameStart == false) || (GameManager.gameOver == true && GameManager.gameStart == false)) {
			if(score>PlayerPrefs.GetInt("HighScore"))
			{PlayerPrefs.SetInt("HighScore",score);}
			if(GameManager.taps>PlayerPrefs.GetInt("highestTaps"))
			{PlayerPrefs.SetInt("highestTaps",GameManager.taps);}
			toSmoothY = 12f;
		}

		if (GameManager.gameOver == false && GameManager.gameStart == true) {
			toSmoothY = initialValueY;
		}

	}


}
