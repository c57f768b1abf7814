/*
 * Moves this object left at 2.3 units per second, only during play.
 */
using UnityEngine;

public class move : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		if (!GameManager.gameOver && GameManager.gameStart) {
						transform.Translate (-Time.deltaTime*2.3f, 0, 0);
				}
	}
}
