/*
 * First tutorial screen. Start sets the shared bullet count, and each GUI pass draws two dot
 * images with captions explaining the bottom-left and bottom-right touches, then a button that
 * loads the Tutorial02 scene. Font sizes and colours come from the static General values. The
 * skin's button and label settings are rewritten in place every frame.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial01 : MonoBehaviour
{
	public GUISkin theSkin;
	public GUIStyle tutorialTextGuiStyle;	
	
	public Texture2D dot1;
	public Texture2D dot2;
	
	
	
	public void Start()
	{
		// GameManager.bullets is static, so this value stays set after this scene is replaced by a
		// later one.
		GameManager.bullets = 1000;
	}
	
	public void OnGUI()
	{
		GUI.skin = theSkin;

		GUIStyle btnStyle = new GUIStyle (GUI.skin.button);
			btnStyle.normal.textColor = General.fontColor2;
			
		GUIStyle labelStyle = new GUIStyle (GUI.skin.label);
			labelStyle.normal.textColor = General.fontColor2;
			
				
		// These assignments change the styles held by the assigned skin itself, not copies, so
		// anything else drawn with theSkin sees them too.
		GUI.skin.button.fontSize  = (int)(General.fontSize * 1.5f);
		GUI.skin.label.fontSize   = General.fontSize;
		GUI.skin.label.alignment  	= TextAnchor.LowerCenter;	
		GUI.skin.button.alignment  	= TextAnchor.UpperRight;	
		
		
		Vector2 currSize = GUI.skin.label.CalcSize(new GUIContent("EasyWiW"));
		
		// Dots are square and 12% of screen width, so on a 1000-pixel-wide screen each is 120
		// pixels.
		float dotSize = Screen.width * 0.12f;
		
		tutorialTextGuiStyle.fontSize  = General.fontSize;
		
		GUI.skin.label.wordWrap = true;
		
		// All four rows add the same fontSize*1.2 offset, and only the height divisor changes.
		// With height 900, the divisors 30, 15, 8.5 and 6.5 give 87, 174, about 307 and about 402
		// before that offset. Screen.height / 30 and / 15 are integer divisions and drop
		// remainders.
		GUI.Label( new Rect( (Screen.width / 2) - (dotSize / 2), (Screen.height / 30) * 2.9f - General.fontSize * 1.8f + General.fontSize*3, dotSize, dotSize), dot1);		
		GUI.Label( new Rect(0, (Screen.height / 15) * 2.9f - General.fontSize * 1.8f + General.fontSize*3, Screen.width, 250), "T o u c h   B o t t o m   L e f t\n\nt o   c h a n g e   d i r e c t i o n", tutorialTextGuiStyle);

		GUI.Label( new Rect( (Screen.width / 2) - (dotSize / 2), (Screen.height / 8.5f) * 2.9f - General.fontSize * 1.8f + General.fontSize*3, dotSize, dotSize), dot2);		
		GUI.Label( new Rect(0, (Screen.height / 6.5f) * 2.9f - General.fontSize * 1.8f + General.fontSize*3, Screen.width, 250), "T o u c h   B o t t o m   R i g h t\n\nt o   s h o o t   b u l l e t", tutorialTextGuiStyle);		
		
		
		
		btnStyle.alignment = TextAnchor.MiddleCenter;
		// The button runs from a third of the way across to the right edge, and is two font
		// sizes tall.
		if(GUI.Button( new Rect(Screen.width/3, (Screen.height / 30) * 2.9f - General.fontSize * 1.8f, Screen.width - Screen.width/3, General.fontSize*2), "next", btnStyle)) {
			// LoadLevel replaces the current scene with the scene named Tutorial02.
			Application.LoadLevel("Tutorial02");
		}
				
	}
	
	
		// Update is called once per frame
	public void Update () {
	}
}
