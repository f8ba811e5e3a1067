/*
 * Waits one second after Start as a coroutine, then loads the TryAgain scene.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Explosion : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
		UnityEngine.Application.LoadLevel("TryAgain");
	}

	public virtual void Update()
	{
	}
}
