/*
 * Holds game state in static fields that other scripts read and change directly: ammo, scroll and
 * enemy speed, score, difficulty mode and the retry flag. Start schedules IncreaseScore four times
 * a second, clears retry and resets the run. OnGUI draws the score at top left and the ammo count
 * at top right every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GameManager : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// GameReset sets this to 0, so this initializer only applies before the first reset.
	/// </summary>
	public static int bullets = 2;
	public static float speed = 42f;
	public static float maxSpeed = 90f;
	public static int maxBullets = 3;
	public static float speedInc = 4f;
	public static int score;
	public static float BgL2Speed = 10;
	/// <summary>
	/// 1 is easy and 2 is hard; GameTitle sets it and enemies spin only in mode 2.
	/// </summary>
	public static int mode = 1;
	public static bool retry;
	public UnityEngine.GUIStyle scoreStyle;
	public UnityEngine.GUIStyle ammoStyle;
	public static float maxPause;
	public UnityEngine.GUISkin theSkin;

	public virtual void Start()
	{
		// Every 0.25 s starting after 0.25 s, giving 4 points per second while retry is false.
		InvokeRepeating("IncreaseScore", 0.25F, 0.25F);
		retry = false;
		GameReset();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// true adds one round and false removes one, with no range check against 0 or maxBullets.
	/// </summary>
	public static void Bullets(bool collect)
	{
		if (collect)
			bullets++;
		else
			bullets--;
	}

	public virtual void IncreaseScore()
	{
		if (!retry)
			score++;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = theSkin;
		UnityEngine.GUI.skin.label.fontSize = General.fontSize;
		UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.UpperLeft;
		scoreStyle.fontSize = (int)(General.fontSize * 1.5f);
		ammoStyle.fontSize = (int)(General.fontSize * 1.5f);
		UnityEngine.GUI.Label(new UnityEngine.Rect(General.screenWidth / 20, 20, 750, 250), string.Empty + score.ToString(), scoreStyle);
		// A full magazine is marked with a leading "*"; with maxBullets 3 and 3 rounds the label
		// reads "*3".
		if (bullets == maxBullets)
			UnityEngine.GUI.Label(new UnityEngine.Rect(General.screenWidth - General.screenWidth / 20 - 120, 20, 120, 250), "*" + bullets.ToString(), ammoStyle);
		else
			UnityEngine.GUI.Label(new UnityEngine.Rect(General.screenWidth - General.screenWidth / 20 - 120, 20, 120, 250), string.Empty + bullets.ToString(), ammoStyle);
	}

	public static void GameReset()
	{
		bullets = 0;
		speed = 42f;
		score = 0;
		Spawner.powerUp = 0;
		// Uses the speed just reset, so maxPause becomes 10 - 42 / 10 = 5.8.
		maxPause = 10 - speed / 10;
	}
}
