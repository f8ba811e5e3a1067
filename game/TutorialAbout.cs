/*
 * Credits screen. Each GUI pass styles the skin from the shared General values and draws a title
 * and a multi-line credits text with their own inspector-set styles. It also offers a full-width
 * button that loads the GameTitle scene.
 */
using UnityEngine;

[System.Serializable]
public class TutorialAbout : MonoBehaviour
{
	public GUISkin theSkin;	

	public GUIStyle creditsTitleGuiStyle;
	public GUIStyle creditsTextGuiStyle;	
	
		
	public void Start()
	{
	}
	
	public void OnGUI()
	{
		GUI.skin = theSkin;

		GUIStyle btnStyle = new GUIStyle (GUI.skin.button);
			btnStyle.normal.textColor = General.fontColor2;
			
		GUIStyle labelStyle = new GUIStyle (GUI.skin.label);
			labelStyle.normal.textColor = General.fontColor2;
			
				
		GUI.skin.button.fontSize  = (int)(General.fontSize * 1.5f);
		GUI.skin.label.fontSize   = General.fontSize;
		GUI.skin.label.alignment  	= TextAnchor.LowerCenter;	
		GUI.skin.button.alignment  	= TextAnchor.UpperRight;	
		
		
		Vector2 currSize = GUI.skin.label.CalcSize(new GUIContent("EasyWiW"));
		
		// This overrides the label size set earlier in this pass with 90% of it. The earlier value
		// only affects the CalcSize measurement taken before it.
		GUI.skin.label.fontSize   = (int)(General.fontSize * 0.9f);
		GUI.skin.label.alignment  	= TextAnchor.LowerCenter;	
		GUI.skin.label.wordWrap 	= true;
		
		
		// Both inspector-set styles are resized every frame, so they follow General.fontSize if it
		// changes.
		creditsTitleGuiStyle.fontSize  = General.fontSize;
		creditsTextGuiStyle.fontSize  = General.fontSize;

		GUI.Label( new Rect(0, (Screen.height / 15) * 2.9f - General.fontSize * 1.8f, Screen.width, 250), "C r e d i t s", creditsTitleGuiStyle);
		// The body starts 6% of screen height below the title, for example 54 pixels lower on a
		// 900-pixel screen. Lines are split by newline escapes, with single-space lines as blank
		// gaps.
		GUI.Label( new Rect(0, (Screen.height / 15) * 2.9f - General.fontSize * 1.8f  + Screen.height*0.06f, Screen.width, 250), 
																										"G a m e   D e v e l o p m e n t\nN o r t h w i n d   G a m e s   I n c .\n \nA r t   a n d   G r a p h i c s\n B l u e   H a r b o r   S t u d i o\n \nM u s i c \n J o h n   D o e\n \nS u p p o r t   a n d   F e e d b a c k\ns u p p o r t @ n o r t h w i n d g a m e s . e x a m p l e \n\nw w w . n o r t h w i n d g a m e s . e x a m p l e", 
																										creditsTextGuiStyle);
		
		
		
		
		btnStyle.alignment = TextAnchor.MiddleCenter;
		if(GUI.Button( new Rect(0, (Screen.height/1.1f) - (General.fontSize * 1.8f),Screen.width,General.fontSize*1.8f), "Got it", btnStyle)) {
			Application.LoadLevel("GameTitle");
		}

	}
	

		// Update is called once per frame
	public void Update () {
	}
}
