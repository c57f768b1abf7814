using UnityEngine;

public class best_score : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame; shows 0 while the key is absent.
		int highscore=PlayerPrefs.GetInt("HighScore");
		GetComponent<TextMesh>().text=highscore.ToString();
	}
}
