/*
 * Marks its GameObject to survive later scene loads once Start runs; General instantiates it
 * before loading the title scene.
 */
using System;
using UnityEngine;

[Serializable]
public class DontDestroyObject : UnityEngine.MonoBehaviour
{
	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Update()
	{
	}
	public UnityEngine.AudioClip bgMusic1;
}
