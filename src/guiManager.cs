/*
 * Draws the score and the game-over panel with OnGUI, and handles restarting. During play it
 * prints Score.score twice, one pixel apart with a second skin, as a shadow. After game over, once
 * waiter is set, it draws the board, a medal for the score, the current and best score and taps,
 * and buttons to restart, sign in to the leaderboard or open a store page. A restart, by button or
 * Space, plays a click, clears the game flags, score, taps and waiter, and sets bird.jumponce.
 */
using UnityEngine;

public class guiManager : MonoBehaviour {

	public GUISkin MyCustomSkin;
	public GUISkin MyCustomSkin2;
	private Rect windowRect0;
	public Texture2D scoreBoard;
	public Texture2D gameOver; 
	public static bool medal=false;
	public Texture2D medal0;	
	public Texture2D medal1;	
	public Texture2D medal2;
	public Texture2D medal3;	
	public Texture2D medal4;
	public Texture2D medal5;
	public Texture2D medal6;
	public Texture2D playfriends;

	public Texture2D grey;

	public AudioClip click;
	/// <summary>
	/// The game-over panel draws only while this is true; this class only ever clears it.
	/// </summary>
	public static bool waiter;
	
	private void Start()
	{
		medal=false;
		waiter=false;
	}
	void Update()
	{
		// Space restarts without checking waiter, and clears the same fields as the play button.
		if(GameManager.gameOver && Input.GetKeyUp(KeyCode.Space) )
		{
		AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);
		GameManager.gameOver=false;
		GameManager.gameStart=false;
		Score.score=0;
		GameManager.taps=0;
		bird.jumponce=true;
		waiter=false;
		}
	}
	
	void OnGUI(){
		// Sizes are fractions of the screen. On 1080x1920 the board is 900 by about 549, so
		// Xoffset is 90 and Yoffset about 653.
		float boardWidth=Screen.width/1.2f;
		float boardHeight=Screen.height/3.5f;
		float Xoffset=(Screen.width-boardWidth)/2;
		float Yoffset=(Screen.height-boardHeight)/2.1f;
		if(GameManager.gameStart)
		{
			// Font size is written to the shared style every frame, so the play size (height/18)
			// and the game-over size (height/28) replace each other as the state changes.
			MyCustomSkin2.GetStyle("font").fontSize=Screen.height/18;
			MyCustomSkin.GetStyle("font").fontSize=Screen.height/18;
			GUI.Label(new Rect(Screen.width/2+1,Screen.height/6+1,100,20),Score.score.ToString(),MyCustomSkin2.GetStyle("font"));
			GUI.Label(new Rect(Screen.width/2,Screen.height/6,100,20),Score.score.ToString(),MyCustomSkin.GetStyle("font"));
		}


		if(GameManager.gameOver && waiter)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),grey);
			
			GUI.DrawTexture(new Rect(Xoffset,Yoffset/1.35f-5,boardWidth,boardHeight/2.8f),gameOver);
			
			
			GUI.DrawTexture(new Rect(Screen.width/12,Screen.height/(2.85f),Screen.width/1.2f,Screen.height/3.75f),scoreBoard);
			
			// Medals use ten-point bands: 0–9 gives medal0, 10–19 medal1, and so on up to 60 and
			// above for medal6. Exactly one branch matches any score.
			if(Score.score<10)
			{
				// Dividing by 0.23 and 0.8 enlarges the offsets. With Xoffset 90 and Yoffset 653,
				// the medal sits near (391, 816).
				GUI.DrawTexture(new Rect(Xoffset/(0.23f),Yoffset/(0.8f),boardWidth/3.2f,boardHeight/2),medal0);
			}
			if(Score.score<20 && Score.score>=10)
			{
				GUI.DrawTexture(new Rect(Xoffset/(0.23f),Yoffset/(0.8f),boardWidth/3.2f,boardHeight/2),medal1);
			}	
			if(Score.score<30 && Score.score>=20)
			{
				GUI.DrawTexture(new Rect(Xoffset/(0.23f),Yoffset/(0.8f),boardWidth/3.2f,boardHeight/2),medal2);
			}	
			if(Score.score<40 && Score.score>=30)
			{
				GUI.DrawTexture(new Rect(Xoffset/(0.23f),Yoffset/(0.8f),boardWidth/3.2f,boardHeight/2),medal3);
			}
			if(Score.score<50 && Score.score>=40)
			{
				GUI.DrawTexture(new Rect(Xoffset/(0.23f),Yoffset/(0.8f),boardWidth/3.2f,boardHeight/2),medal4);
			}
			if(Score.score<60 && Score.score>=50)
			{
				GUI.DrawTexture(new Rect(Xoffset/(0.23f),Yoffset/(0.8f),boardWidth/3.2f,boardHeight/2),medal5);
			}	
			if(Score.score>=60)
			{
				GUI.DrawTexture(new Rect(Xoffset/(0.23f),Yoffset/(0.8f),boardWidth/3.2f,boardHeight/2),medal6);
			}
			
			MyCustomSkin.GetStyle("font").normal.textColor=Color.white;
			MyCustomSkin.GetStyle("font").fontSize=Screen.height/28;
			MyCustomSkin2.GetStyle("font").fontSize=Screen.height/28;
			
			// The right column shows this round's taps and the stored highestTaps; the left column
			// shows the score and the stored HighScore.
			GUI.Label(new Rect(Screen.width/1.45f,Screen.height/2.11f,100,20),GameManager.taps.ToString(),MyCustomSkin.GetStyle("font") );
			GUI.Label(new Rect(Screen.width/1.45f,Screen.height/1.83f,100,20),PlayerPrefs.GetInt("highestTaps").ToString(),MyCustomSkin.GetStyle("font") );
			
			GUI.Label(new Rect(Screen.width/8,Screen.height/2.11f,100,20),Score.score.ToString(),MyCustomSkin.GetStyle("font") );
			GUI.Label(new Rect(Screen.width/8,Screen.height/1.83f,100,20),PlayerPrefs.GetInt("HighScore").ToString(),MyCustomSkin.GetStyle("font") );
		
			
			// Resets the same fields as the Space key.
			if(GUI.Button(new Rect(Screen.width/5.4f,Screen.height/1.6f+2f,Screen.width/4,Screen.height/10),string.Empty,MyCustomSkin.GetStyle("play")))
			{
				AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);
				// Both flags end up false and the score is zeroed before the next round.
				GameManager.gameOver=false;
				GameManager.gameStart=false;
				Score.score=0;
				GameManager.taps=0;
				bird.jumponce=true;
				waiter=false;
			}
			if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height/1.6f+2f,Screen.width/4,Screen.height/10),string.Empty,MyCustomSkin.GetStyle("leaderBoard")))
			{
				AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);
				Debug.Log ("Signin called");
				// Authentication runs through the Social API callback, so the result arrives later
				// in ProcessAuthentication.
				Social.localUser.Authenticate (ProcessAuthentication);
			}
			if(GUI.Button(new Rect(Screen.width/5.4f,Screen.height/1.38f,Screen.width/4,Screen.height/10),string.Empty,MyCustomSkin.GetStyle("rate")))
			{
				AudioSource.PlayClipAtPoint (click,Camera.main.transform.position);
				Application.OpenURL("https://itunes.apple.com/us/app/fat-birdie./idYOUR_APP_ID?ls=1&mt=8");
			}
			GUI.DrawTexture(new Rect(Screen.width/1.7f,Screen.height/1.45f,Screen.width/4,Screen.height/10),playfriends);
			
		}
	}
	
	/// <summary>
	/// On success it submits the stored HighScore, not this round's score. OnSubmit then opens the
	/// leaderboard UI whatever the submit result.
	/// </summary>
	public void ProcessAuthentication(bool result){
		if(result){
			Social.CreateLeaderboard();
			Social.CreateAchievement().id = "YOUR_LEADERBOARD_ID";
			Social.ReportScore( PlayerPrefs.GetInt("HighScore"), "YOUR_LEADERBOARD_ID", OnSubmit);
			
		} else {
			Debug.Log ("Authentication Failed");
		}
	}

	
	private void DidLoadLeaderboard(bool result1){
		
	}
	
		public void OnSubmit(bool result){
		Social.ShowLeaderboardUI();
	}
	
		public void blah(bool bulb)
		{
			
		}



}
