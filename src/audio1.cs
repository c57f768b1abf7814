using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class audio1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Volume is 0.5 before the first round, 1 during play and 0.4 after game over.
		audio.volume=0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		if (!GameManager.gameOver && GameManager.gameStart) {
			audio.volume=1f;
		}

		if(!GameManager.gameStart && GameManager.gameOver)
		{
			audio.volume=0.4f;
		}
	}
}
