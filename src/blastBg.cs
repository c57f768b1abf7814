using UnityEngine;

public class blastBg : MonoBehaviour {

	public static float blast;
	public float decreaseFactor;

	// Use this for initialization
	void Start () {
	// Starts as an opaque white flash that fades at decreaseFactor per second; at 2 it takes 0.5
	// s. Setting blast again replays it.
	blast=1;
	}
	
	// Update is called once per frame
	void Update () {
		if(blast>0)
		{
			GetComponent<SpriteRenderer>().color=new Vector4(1,1,1,blast);
			blast-=Time.deltaTime*decreaseFactor;
		}
		if(blast<0)
		{
			blast=0;
		}
	}
}
