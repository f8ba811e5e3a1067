using UnityEngine;
using System.Collections;

[System.Serializable]
public class SplashScreen : MonoBehaviour {
	public GUISkin theSkin;
	
	[System.NonSerialized]
	public static int width;
	
	/// <summary>
	/// Waits two seconds, then loads gameplay unless a tap has already loaded it.
	/// </summary>
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds (2);
		Application.LoadLevel ("GamePlay");
		// Runs after LoadLevel is requested, because loading takes effect at the end of the frame.
		width = Screen.width;
		Debug.Log (width);
	}
	
	
	public virtual void  OnGUI () {
		GUI.skin = theSkin;
		//We need this button to be as big as the entire screen
		if (GUI.Button (new Rect (0, 0, Screen.width, Screen.height), string.Empty)){
		    	Application.LoadLevel ("GamePlay");
		}
	}
}
