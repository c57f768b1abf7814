using UnityEngine;

/// <summary>
/// The steering hint, shown at the start of a round until its timer runs out.
/// </summary>
public class tutrorial : MonoBehaviour {

	public static bool Move_tutorial;
	public static float timer;

	void Start () {
		Move_tutorial = false;
		timer = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		// 4 s: the pause GameManager gives before the first obstacle. hero resets the timer at a
		// crash, ready for the next round.
		if (Move_tutorial) {
			timer += Time.deltaTime;
			if (timer > 4f) {
				Move_tutorial = false;
			}
		}
		renderer.enabled = Move_tutorial;
	}
}
