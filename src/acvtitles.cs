/*
 * Shows a rank title and colour based on the stored HighScore, checked each frame against four
 * inspector thresholds.
 */
using UnityEngine;

public class acvtitles : MonoBehaviour {

	public int limit0;
	public int limit1;
	public int limit2;
	public int limit3;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each band is half-open, [limit0, limit1) and so on. If the limits aren't ascending,
		// several bands can match and the last one written wins. A score below limit0 leaves the
		// text unchanged.
		if(PlayerPrefs.GetInt("HighScore")>=limit0 && PlayerPrefs.GetInt("HighScore")<limit1){
			GetComponent<TextMesh>().color=new Vector4(1,1,1,1);
			GetComponent<TextMesh>().text="JUNIOR";
		}
		if(PlayerPrefs.GetInt("HighScore")>=limit1 && PlayerPrefs.GetInt("HighScore")<limit2){
			GetComponent<TextMesh>().color=new Vector4(1,0.600f,0.109f,1);
			GetComponent<TextMesh>().text="ROOKIE";
		}
		if(PlayerPrefs.GetInt("HighScore")>=limit2 && PlayerPrefs.GetInt("HighScore")<limit3){
			GetComponent<TextMesh>().color=new Vector4(1,1,0.384f,1);
			GetComponent<TextMesh>().text="EXPERT";
		}
		if(PlayerPrefs.GetInt("HighScore")>=limit3){
			GetComponent<TextMesh>().color=new Vector4(1,0.914f,0.619f,1);
			GetComponent<TextMesh>().text="VETERAN";
		}
	}
}
