/*
 * Scrolls the object down in world space at a fifth of GameManager.BgL2Speed units per second and
 * wraps it back up when it leaves the bottom.
 */
using System;
using UnityEngine;

[Serializable]
public class BG_Lines : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(UnityEngine.Vector3.down * GameManager.BgL2Speed / 5 * Time.deltaTime, UnityEngine.Space.World);
		// Below y -14.5 it jumps to 9.49 with x kept and z set to 0; with BgL2Speed 10 it moves 2
		// units per second.
		if (!(transform.position.y >= -14.5f))
			transform.position = new UnityEngine.Vector2(transform.position.x, +9.49f);
	}
}
