using UnityEngine;

public class acvclass : MonoBehaviour {

	public int limit;
	public float red;
	public float green;
	public float blue;
	public float alpha;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// An absent HighScore key reads as 0. Below limit the sprite shows as dim translucent
		// black.
		if(PlayerPrefs.GetInt("HighScore") >= limit )
		{
			GetComponent<SpriteRenderer>().color=new Vector4(red,green,blue,alpha);
		}
		else
		{
			GetComponent<SpriteRenderer>().color=new Vector4(0,0,0,0.4f);
		}
	}
}
