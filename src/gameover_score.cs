/*
 * Shows "SCORE" and Score.score on this object's TextMesh once a round starts or ends, and keeps
 * the text fully transparent before that.
 */
using UnityEngine;

public class gameover_score : MonoBehaviour {

		void Start () {
		
		}
	
		void Update () {
				if (!GameManager.gameStart && !GameManager.gameOver) {
						GetComponent<TextMesh>().color = new Vector4 (1.0f,0.91764706f,0.61960787f,0f);
				} else {
						GetComponent<TextMesh>().text = "SCORE " + Score.score;
						GetComponent<TextMesh>().color = new Vector4 (1.0f,0.91764706f,0.61960787f,1f);
				}
		}
	
}
