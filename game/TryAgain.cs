/*
 * Draws the game-over screen: the final score, the stored personal best for the current mode, and
 * buttons to replay or return to the title scene. Awake looks up the GameCenterUpload component on
 * the same GameObject. Start then runs GameOver, which saves a new best to PlayerPrefs and sets
 * score and flag fields on that component.
 */
using UnityEngine;

[System.Serializable]
public class TryAgain : MonoBehaviour {
	
	public GUISkin theSkin;
	public GUIStyle scoreTitleGuiStyle;
	public GUIStyle scoreNumberGuiStyle;
	public GUIStyle scoreBestNumberGuiStyle;
	public GUIStyle backGuiStyle;
	public GUIStyle tryAgainGuiStyle;
	
	[System.NonSerialized]
	public static  GameCenterUpload csScript;
	
	
	public virtual void  Awake () {
		// Awake runs before Start, so csScript is set before GameOver reads it.
		csScript = (GameCenterUpload)this.GetComponent("GameCenterUpload");
	}
	
	
	public virtual void  Start () {
		GameOver ();
	}
	
	
	public virtual void  Update () {
		
	}
	
	
	public virtual void  OnGUI () {
		
		GUI.skin = theSkin;
		
		GUIStyle labelGuiStyle = new GUIStyle (GUI.skin.button);
		labelGuiStyle.normal.textColor = General.fontColor1;
		labelGuiStyle.fontStyle = FontStyle.Bold;
		
		GUIStyle buttonStyle = new GUIStyle (GUI.skin.button);
		buttonStyle.normal.textColor = General.fontColor2;
		
		GUIStyle riderFooter = new GUIStyle (GUI.skin.label);
		riderFooter.normal.textColor = General.fontColor2;
		
		
		GUIStyle riderFooter2 = new GUIStyle (GUI.skin.label);
		riderFooter2.normal.textColor = General.fontColor4;
		
		// Changes the shared skin's label style rather than a copy, so the change stays in effect
		// for later labels drawn with this skin.
		GUI.skin.label.fontSize = General.fontSize * 2;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		scoreTitleGuiStyle.fontSize = General.fontSize;
		GUI.Label(new  Rect (0, Screen.height/5 , Screen.width, 250), "S c o r e",scoreTitleGuiStyle);
		scoreNumberGuiStyle.fontSize = General.fontSize * 4;		
		scoreBestNumberGuiStyle.fontSize = General.fontSize * 4;
		
		// Rows are placed by fractions of screen height. On a 1000-pixel screen, the score title
		// sits at 200, the score at 230, Try Again at about 417 and the best at about 606.
		GUI.Label (new Rect (0, Screen.height/5 + 30, Screen.width, 250), "" + GameManager.score,scoreNumberGuiStyle);

		
		if(GameManager.mode == 1){
		    GUI.Label(new  Rect (0, Screen.height/1.65f , Screen.width, 250), "P e r s o n a l   B e s t",scoreTitleGuiStyle);
		    // PlayerPrefs.GetInt returns 0 for a missing key, so this shows 0 before any best is
		    // saved. Modes other than 1 and 2 show no best at all.
		    GUI.Label (new Rect (0, Screen.height/1.65f + 30, Screen.width, 250), "" + PlayerPrefs.GetInt("highScore1"),scoreBestNumberGuiStyle);
	    }
		if(GameManager.mode == 2){
		    GUI.Label(new  Rect (0, Screen.height/1.65f , Screen.width, 250), "P e r s o n a l   B e s t",scoreTitleGuiStyle);
		    GUI.Label (new Rect (0, Screen.height/1.65f + 30, Screen.width, 250), "" + PlayerPrefs.GetInt("highScore2"),scoreBestNumberGuiStyle);
	    }
		
		labelGuiStyle.alignment = TextAnchor.MiddleCenter;
		tryAgainGuiStyle.fontSize = General.fontSize * 2;	
		if (GUI.Button ( new Rect ( 0, Screen.height/2.4f, Screen.width, 250 ),
		        "T r y   A g a i n ?", tryAgainGuiStyle)) {
			Application.LoadLevel ("GamePlay");
		}
		
		
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		backGuiStyle.fontSize = General.fontSize * 2;	
		// Anchored near the bottom and raised by about two font heights, since fontSize * 1.8 *
		// 1.1 = fontSize * 1.98.
		if (GUI.Button (new Rect (0 , Screen.height/1.17f - General.fontSize * 1.8f * 1.1f, Screen.width, General.fontSize*2),
		        "B a c k", backGuiStyle))
			Application.LoadLevel ("GameTitle");
		
		
	}
	
	
	
	/// <summary>
	/// Modes 1 and 2 keep separate best scores. A score must be strictly greater to replace one, so
	/// a tie leaves the stored value and the flags unchanged.
	/// </summary>
	public static  void  GameOver () {
		if(GameManager.mode == 1 && GameManager.score > PlayerPrefs.GetInt("highScore1"))
		{
				PlayerPrefs.SetInt("highScore1", GameManager.score);
				Debug.Log("SWITCHED");
				Debug.Log(csScript.gameOver);
				csScript.highScoreInt = GameManager.score;
				csScript.gameOver = true;
		}
		if(GameManager.mode == 2 && GameManager.score > PlayerPrefs.GetInt("highScore2"))
		{
				PlayerPrefs.SetInt("highScore2", GameManager.score);
				csScript.highScoreInt = GameManager.score;
				// Mode 2 raises gameOver2 rather than gameOver, so each mode's new best is flagged
				// separately.
				csScript.gameOver2 = true;
		}
	}
}
