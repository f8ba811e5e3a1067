/*
 * Draws the title menu with immediate-mode GUI, rebuilding every control each frame. Two mode
 * buttons set GameManager.mode and put brackets around the chosen label. The start button loads
 * GamePlay, or Tutorial01 on the first start, as tracked by the helpScreen preference. The bottom
 * buttons open the tutorial and about scenes. Start syncs the labels with the stored mode so a
 * return to the title shows the current choice.
 */
using System;
using UnityEngine;

[Serializable]
public class GameTitle : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin theSkin;
	public string easyButton;
	public string hardButton;
	public UnityEngine.Texture btnHelp;
	public UnityEngine.Texture btnInfo;
	public UnityEngine.Texture btnStart;

	/// <summary>
	/// These defaults match mode 1; Start replaces them to match the stored mode.
	/// </summary>
	public GameTitle() : base()
	{
		easyButton = "[ Easy ]";
		hardButton = "Hard";
	}

	public virtual void Start()
	{
		if (GameManager.mode == 1)
		{
			easyButton = "[ Easy ]";
			hardButton = "Hard";
		}
		else
		{
			easyButton = "Easy";
			hardButton = "[ Hard ]";
		}
	}

	public UnityEngine.Texture btnEnemy;
	public UnityEngine.GUIStyle howToPlayGuiStyle;
	public UnityEngine.GUIStyle aboutGuiStyle;

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = theSkin;
		// Copies of the skin's button style, so color and size changes here leave the shared
		// button style untouched.
		UnityEngine.GUIStyle txtKontraBig = new UnityEngine.GUIStyle(UnityEngine.GUI.skin.button);
		txtKontraBig.normal.textColor = General.fontColor2;
		txtKontraBig.fontSize = General.fontSize * 3;
		txtKontraBig.fontStyle = UnityEngine.FontStyle.Bold;
		UnityEngine.GUIStyle txtSelectMode = new UnityEngine.GUIStyle(UnityEngine.GUI.skin.button);
		txtSelectMode.normal.textColor = General.fontColor2;
		txtSelectMode.fontSize = (int)(General.fontSize * 1.5f);
		txtSelectMode.fontStyle = UnityEngine.FontStyle.Bold;
		// These change the shared skin's styles in place, so later GUI calls using theSkin see the
		// new sizes and alignments.
		UnityEngine.GUI.skin.button.fontSize = General.fontSize * 2;
		UnityEngine.GUI.skin.label.fontSize = General.fontSize;
		UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.LowerCenter;
		UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.UpperCenter;
		// Both mode buttons use this fixed sample's width, so they stay the same size whatever
		// their labels say.
		UnityEngine.Vector2 tempSize = UnityEngine.GUI.skin.label.CalcSize(new UnityEngine.GUIContent("EasyWiWiWiWiW"));
		// Centered a sixth of the screen left of center at three quarters of the height, with
		// integer division; on 720x1280 the center is at x 240 and the top at y 960.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 6) - tempSize.x / 2, UnityEngine.Screen.height / 4 * 3, tempSize.x, (General.fontSize * 1.8f)), easyButton))
		{
			easyButton = "[ Easy ]";
			hardButton = "Hard";
			GameManager.mode = 1;
		}

		// Mirror of the easy button; on 720x1280 its center is at x 480.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width / 2 + UnityEngine.Screen.width / 6) - tempSize.x / 2, UnityEngine.Screen.height / 4 * 3, tempSize.x, (General.fontSize * 1.8f)), hardButton))
		{
			GameManager.mode = 2;
			easyButton = "Easy";
			hardButton = "[ Hard ]";
		}

		float tempWidth = UnityEngine.Screen.width / 2;
		// Shows the enemy texture through a button whose click result is ignored, so it acts only
		// as an image.
		UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - tempWidth / 2, (UnityEngine.Screen.height / 6) - (General.fontSize * 1.8f) * 1.6f * 1.5f, tempWidth, btnEnemy.height), btnEnemy);
		UnityEngine.GUI.skin.textArea.fontSize = (int)(General.fontSize * 2.25f);
		UnityEngine.GUI.skin.textArea.normal.textColor = General.fontColor2;
		UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
		// The x offset cancels to 0, so the title spans the full screen width.
		UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width / 8) - (UnityEngine.Screen.width / 8), (UnityEngine.Screen.height / 6) - (General.fontSize * 1.8f) * 1.6f, UnityEngine.Screen.width, (General.fontSize * 1.8f) * 4), "N O   P A U S E", txtKontraBig);
		UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width / 8) - (UnityEngine.Screen.width / 8), ((UnityEngine.Screen.height / 4) * 2.9f) - (General.fontSize * 1.8f), UnityEngine.Screen.width, (General.fontSize * 1.8f)), "S e l e c t   M o d e", txtSelectMode);
		float btnSize = (UnityEngine.Screen.width) * 0.35f;
		// A square 35% of the screen width, centered; 720 wide gives 252 pixels.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width / 2) - btnSize / 2, (UnityEngine.Screen.height / 2) - btnSize / 2, btnSize, btnSize), btnStart))
		{
			// GetInt returns 0 for an absent key, so the first start sets the flag and goes to the
			// tutorial.
			if (UnityEngine.PlayerPrefs.GetInt("helpScreen") != 0)
				UnityEngine.Application.LoadLevel("GamePlay");
			else
			{
				UnityEngine.PlayerPrefs.SetInt("helpScreen", 1);
				UnityEngine.Application.LoadLevel("Tutorial01");
			}
		}


		UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.LowerCenter;
		howToPlayGuiStyle.fontSize = (int)(General.fontSize * 1.25f);
		aboutGuiStyle.fontSize = (int)(General.fontSize * 1.25f);
		// The top sits at height / 1.17, about 85% down the screen, with height set to a sixth of
		// the width.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 15f, (UnityEngine.Screen.height / 1.17f), UnityEngine.Screen.width / 2, (UnityEngine.Screen.width / 6)), "HOW TO PLAY", howToPlayGuiStyle))
			UnityEngine.Application.LoadLevel("Tutorial01");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.3f, (UnityEngine.Screen.height / 1.17f), UnityEngine.Screen.width / 6, (UnityEngine.Screen.width / 6)), "ABOUT", aboutGuiStyle))
			UnityEngine.Application.LoadLevel("TutorialAbout");
	}

	public virtual void Update()
	{
	}
}
