/*
 * Spins the object one degree per frame, opposite to BG_Icon_animation, so spin speed follows
 * frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class BG_Icon_animation2 : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(UnityEngine.Vector3.back * 1);
	}
}
