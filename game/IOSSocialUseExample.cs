/*
 * A Unity component that draws a row of four image buttons and sends taps to the leaderboard UI,
 * Facebook and Twitter posts, and a rating page. In Awake it subscribes to native post and mail
 * results and shows each outcome as a native popup.
 */
using UnityEngine;



public class IOSSocialUseExample : MonoBehaviour {

	public GUISkin theSkin;
	public Texture2D textureForPost;
	public Texture2D btnGameCenter;
	public Texture2D btnFacebook;
	public Texture2D btnShare;
	public Texture2D btnRate;
	public Texture2D btnTwitter;
	
	

	/// <summary>
	/// Listeners are registered in Awake, so they already exist before any OnGUI button can start a
	/// post.
	/// </summary>
	void Awake() {
		//Subscribing for Native Events
		IOSSocialManager.instance.addEventListener("facebook_post_success", OnPostSuccses);	
		IOSSocialManager.instance.addEventListener("twitter_post_success", OnPostSuccses);	
		IOSSocialManager.instance.addEventListener("facebook_post_failed", OnPostFailed);	
		IOSSocialManager.instance.addEventListener("twitter_post_failed", OnPostFailed);	

		IOSSocialManager.instance.OnMailResult += OnMailResult;	
		
	}
	
	void OnGUI() {
		// A clear background leaves only the button textures visible.
		GUI.backgroundColor = Color.clear;

		// Each button is a square one sixth of the screen width, at y 50. With a 1200-pixel width,
		// the buttons are 200 pixels wide at x of about 114, 372, 632 and 889.
		if(GUI.Button(new Rect(Screen.width/10.5f, 50,  Screen.width / 6,  Screen.width / 6), btnGameCenter)) {
			UnityEngine.Social.ShowLeaderboardUI();
		}

		if(GUI.Button(new Rect(Screen.width/3.23f, 50,  Screen.width / 6,  Screen.width / 6), btnFacebook)) {
			Debug.Log("FB");
			IOSSocialManager.instance.FacebookPost("Can you beat my score in No Pause https://apps.example/app/id0000000000", textureForPost);
		}

		if(GUI.Button(new Rect(Screen.width/1.9f, 50,  Screen.width / 6,  Screen.width / 6), btnTwitter)) {
			Debug.Log("TW");
			IOSSocialManager.instance.TwitterPost("Can you beat my score in #NoPauseGame https://apps.example/app/id0000000000", textureForPost);
		}

		if(GUI.Button(new Rect(Screen.width/1.35f, 50,  Screen.width / 6,  Screen.width / 6), btnRate)) {
			AppraterScript.OpenRateURL();
		}

	}

	//-------------------------------------------------
	
	//Native Events
	
	void OnPostFailed() {
		// Both the Facebook and Twitter failure events land here, so the message doesn't name the
		// network.
		IOSNativePopUpManager.showMessage("Posting", "Post Failed :(");
	}
	
	void OnPostSuccses() {
		IOSNativePopUpManager.showMessage("Posting", "Post Success!");
	}
	
	/// <summary>
	/// IsSucceeded picks between two messages that share the "Posting" title.
	/// </summary>
	void OnMailResult(ISN_Result result) {
		if(result.IsSucceeded) {
			IOSNativePopUpManager.showMessage("Posting", "Mail Sent");
		} else {
			IOSNativePopUpManager.showMessage("Posting", "Mail Failed :(");
		}
	}
	
}
