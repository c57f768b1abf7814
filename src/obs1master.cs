using UnityEngine;

/// <summary>
/// On each obstacle prefab. Falls during a live round at a speed set by enemycreator, and scores
/// one point once it has fallen past the ship while the ship is alive.
/// </summary>
public class obs1master : MonoBehaviour {

	public float speeder;
	// Below this height the obstacle has passed the ship.
	public float passedY;
	private bool passed;

	void Start () {
		passed = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.gameStart && !GameManager.gameOver) {
			transform.Translate (0, -Time.deltaTime * 10f * speeder, 0);
			if (!passed && hero.game && transform.position.y < passedY) {
				passed = true;
				Score.score++;
			}
		}

		// Like move_updown, removed whenever no round is running.
		if (!GameManager.gameStart) {
			Destroy (gameObject);
		}
	}
}
