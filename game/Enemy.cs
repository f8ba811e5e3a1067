/*
 * Moves an enemy down at GameManager.speed / 10 units per second and destroys it when it leaves
 * every camera view. In mode 2 it also spins, with the direction fixed from Spawner.rotation when
 * it starts. Its trigger handler runs as a coroutine: a bullet hit removes both objects, while a
 * hero hit removes the hero, stops scoring and plays the explosion, then loads TryAgain two
 * seconds later.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Enemy : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		// Snapshot taken at spawn, so later changes to Spawner.rotation do not flip this enemy's
		// spin.
		fixedRotation = Spawner.rotation;
	}

	public virtual void OnBecameInvisible()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
		transform.Translate(UnityEngine.Vector3.down * GameManager.speed / 10 * Time.deltaTime, UnityEngine.Space.World);
		if (GameManager.mode == 2)
		{
			// Values above 1 spin 5 degrees per frame one way; 1 or less spins the other way.
			if (fixedRotation > 1)
				transform.Rotate(UnityEngine.Vector3.forward * 5);
			else
				transform.Rotate(UnityEngine.Vector3.back * 5);
		}
	}

	public virtual IEnumerator OnTriggerEnter2D(Collider2D obj)
	{
		var otherName = obj.gameObject.name;
		// Instantiated prefabs get "(Clone)" appended, so this matches spawned bullets by name.
		if (otherName == "bullet(Clone)")
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(obj.gameObject);
		}

		if (otherName == "Hero")
		{
			UnityEngine.Object.Destroy(obj.gameObject);
			// Setting retry makes GameManager.IncreaseScore stop adding points.
			GameManager.retry = true;
			UnityEngine.AudioSource.PlayClipAtPoint(clipExplosion, transform.position);
			UnityEngine.Object.Instantiate(explosionPrefab, obj.gameObject.transform.position, transform.rotation);
			yield return new WaitForSeconds(2);
			UnityEngine.Application.LoadLevel("TryAgain");
		}
	}

	/// <summary>
	/// Read once when the class initializes; Update reads GameManager.speed directly instead.
	/// </summary>
	public static float speed = GameManager.speed;
	public UnityEngine.GameObject explosionPrefab;
	public UnityEngine.AudioClip clipExplosion;
	public int fixedRotation;
}
