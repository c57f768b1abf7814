/*
 * Spawns pipes here every delayTime seconds during play only; outside play the timer pauses rather
 * than resetting.
 */
using UnityEngine;

public class spawn : MonoBehaviour {

	public GameObject pipes;
	public float delayTime;
	private float respawnTimer;

	void Start () {

	}
	
	void Update () {
	
		if (GameManager.gameStart && !GameManager.gameOver) {
			respawnTimer+=Time.deltaTime;
			if(respawnTimer>delayTime)
			{
				Instantiate(pipes,transform.position,transform.rotation);
				respawnTimer=0;
			}
				}
	}
}
