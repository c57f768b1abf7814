/*
 * Spawns pipes at this transform every delayTime seconds in any game state; starting the timer at
 * 1 brings the first spawn sooner.
 */
using UnityEngine;


public class obstacle : MonoBehaviour {

	public GameObject pipes;
	public float delayTime;
	float respawnTimer;

	private void Start()
	{
		respawnTimer=1;
	}
	private void Update()
	{
		respawnTimer+=Time.deltaTime;
		if(respawnTimer>delayTime)
		{
			Instantiate(pipes,transform.position,transform.rotation);
			respawnTimer=0;
		}
	}
}
