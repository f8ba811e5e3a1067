/*
 * Each frame with a touch, tests the world point under the first touch for a 2D collider and
 * destroys that collider's object.
 */
using System;
using UnityEngine;

[Serializable]
public class Help : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			// A zero direction makes the raycast a point test at the touch position.
			UnityEngine.RaycastHit2D hit = UnityEngine.Physics2D.Raycast(UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.GetTouch(0).position), UnityEngine.Vector2.zero);
			if (hit.collider != null)
			{
				UnityEngine.Object.Destroy(hit.transform.gameObject);
			}
		}
	}
}
