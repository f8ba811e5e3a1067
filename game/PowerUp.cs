/*
 * Moves a pickup down at the same GameManager.speed / 10 rate as enemies and destroys it when it
 * leaves every camera view. Touching the hero plays the pickup sound at 20% volume, removes the
 * pickup and adds one round.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUp : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Read once at class initialization; Update reads GameManager.speed directly.
	/// </summary>
	public static float speed = GameManager.speed;
	public UnityEngine.AudioClip clipPickup;

	public virtual void Start()
	{
	}

	public virtual void OnBecameInvisible()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
		transform.Translate(UnityEngine.Vector3.down * GameManager.speed / 10 * Time.deltaTime, UnityEngine.Space.World);
	}

	public virtual void OnTriggerEnter2D(Collider2D obj)
	{
		var otherName = obj.gameObject.name;
		// Matched by name, so only an object named exactly "Hero" triggers the pickup.
		if (otherName == "Hero")
		{
			UnityEngine.AudioSource.PlayClipAtPoint(clipPickup, transform.position, 0.2f);
			UnityEngine.Object.Destroy(gameObject);
			GameManager.Bullets(true);
		}
	}
}
