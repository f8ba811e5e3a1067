/*
 * Spins the object one degree about the z axis every frame, so spin speed follows frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class BG_Icon_animation : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(UnityEngine.Vector3.forward * 1);
	}
}
