using UnityEngine;

public class game_score : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While a round runs neither branch fires, so visibility stays unchanged.
		if (!GameManager.gameStart && !GameManager.gameOver) {
			renderer.enabled = false;
		}

		if (!GameManager.gameStart && GameManager.gameOver) {
			renderer.enabled = true;
		}
	}


}
