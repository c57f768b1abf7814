using UnityEngine;

public class tap : MonoBehaviour {
	// Use this for initialization
	void Start () {
		renderer.enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Hidden during a round and shown otherwise, checked every frame.
		if(GameManager.gameStart)
		{
			renderer.enabled=false;		
		}
		if(!GameManager.gameStart)
		{
			renderer.enabled=true;
		}
	}
}
