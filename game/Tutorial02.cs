/*
 * Second tutorial screen. Each GUI pass applies the skin and the shared General font settings,
 * then draws one full-width button near the bottom that loads the GamePlay scene.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial02 : MonoBehaviour
{
	public GUISkin theSkin;
		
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
		
		
		
		
		btnStyle.alignment = TextAnchor.MiddleCenter;
		// The button's bottom edge sits at height/1.1, about 91% down. With height 1100 and
		// fontSize 20, it spans 964 to 1000.
		if(GUI.Button( new Rect(0, (Screen.height/1.1f) - (General.fontSize * 1.8f),Screen.width,General.fontSize*1.8f), "Got it", btnStyle)) {
			Application.LoadLevel("GamePlay");
		}
		

	}
	

		// Update is called once per frame
	public void Update () {
	}
}
