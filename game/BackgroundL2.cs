/*
 * Scrolls the object down at a tenth of GameManager.BgL2Speed units per second, half the BG_Lines
 * rate, and wraps it to the top.
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundL2 : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(UnityEngine.Vector3.down * GameManager.BgL2Speed / 10 * Time.deltaTime, UnityEngine.Space.World);
		// Below y -14.5 it jumps to 26 with x kept; with BgL2Speed 10 it moves 1 unit per second.
		if (!(transform.position.y >= -14.5f))
			transform.position = new UnityEngine.Vector2(transform.position.x, +26);
	}
}
