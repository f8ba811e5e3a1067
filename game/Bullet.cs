/*
 * Gives a spawned bullet an upward velocity of bulletSpeed on Start and destroys it once no camera
 * renders it.
 */
using System;
using UnityEngine;

[Serializable]
public class Bullet : UnityEngine.MonoBehaviour
{
	public virtual void OnBecameInvisible()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
	public int bulletSpeed;

	public Bullet() : base()
	{
		// Default of 6 units per second; a value serialized in the inspector replaces it.
		bulletSpeed = 6;
	}

	public virtual void Start()
	{
		// Velocity is a struct, so it is copied, changed and written back, keeping any x velocity.
		var velocity = rigidbody2D.velocity;
		velocity.y = bulletSpeed;
		rigidbody2D.velocity = velocity;
	}
}
