/*
 * Runs the startup scene: Start picks font size and scale by screen width, resets game state,
 * waits two seconds, then spawns the persistent object and loads GameTitle. A full-screen button
 * lets a tap do the same spawn and load without waiting. The static screen values and colors are
 * shared with the other GUI scripts.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class General : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// These statics are read once at type initialization and never refreshed.
	/// </summary>
	public static float dpi = UnityEngine.Screen.dpi;
	public static int fontSize;
	public static int screenWidth = UnityEngine.Screen.width;
	public static int screenHeight = UnityEngine.Screen.height;
	public static float sizeScale = 1f;
	public UnityEngine.GUISkin theSkin;
	public static UnityEngine.Color32 fontColor3 = new UnityEngine.Color(59 / 255f, 59 / 255f, 59 / 255f, 1);
	public static UnityEngine.Color32 fontColor2 = new UnityEngine.Color(255 / 255f, 255 / 255f, 255 / 255f, 1);
	public static UnityEngine.Color32 fontColor1 = new UnityEngine.Color(32 / 255f, 114 / 255f, 132 / 255f, 1);
	public static UnityEngine.Color32 fontColor4 = new UnityEngine.Color(46 / 255f, 170 / 255f, 221 / 255f, 1);
	public UnityEngine.GameObject dontDestroyObjectPrefab;

	public virtual IEnumerator Start()
	{
		// Must run before other scripts read fontSize, which stays 0 until set.
		DefineFontSize();
		GameManager.GameReset();
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(dontDestroyObjectPrefab, transform.position, transform.rotation);
		UnityEngine.Application.LoadLevel("GameTitle");
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = theSkin;
		// An invisible button covering the whole screen, so any tap skips the wait.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0f, 0f, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty))
		{
			UnityEngine.Object.Instantiate(dontDestroyObjectPrefab, transform.position, transform.rotation);
			UnityEngine.Application.LoadLevel("GameTitle");
		}
	}

	/// <summary>
	/// Brackets by pixel width: up to 512 gives 24, 513 to 750 gives 36, 751 to 1080 gives 64, and
	/// wider gives 72; a 720 wide screen gets fontSize 36 and sizeScale 1.46.
	/// </summary>
	public virtual void DefineFontSize()
	{
		// Phone
		if (screenWidth <= 512)
		{
			fontSize = 24;
			sizeScale = 1;
		} 
		// Phablet
		else if (screenWidth > 512 && screenWidth <= 750)
		{
			fontSize = 36;
			sizeScale = 1.46f;
		} 
		// Tablet
		else if (screenWidth > 750 && screenWidth <= 1080)
		{
			fontSize = 64;
			sizeScale = 4.22f;
		} else if (screenWidth > 1080)
		{
			fontSize = 72;
			sizeScale = 6;
		}
	}

	/// <summary>
	/// Deleting every preference also clears helpScreen, so the next start from the title shows the
	/// tutorial again.
	/// </summary>
	public virtual void SetPrefs()
	{
		UnityEngine.PlayerPrefs.DeleteAll();
	}
}
