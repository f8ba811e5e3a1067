/*
 * Drives the player: it slides left or right at GameManager.speed / 12, bouncing off the screen
 * edges and reversing on space or a tap in the bottom-left quarter. A tap in the bottom-right
 * quarter fires a bullet when ammo remains, and the sprite swaps between the loaded and empty
 * images. Start caches the camera extents and a scale factor that sizes the hero and its bullets.
 */
using System;
using UnityEngine;

[Serializable]
public class Hero : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Half-height and half-width of the view in world units, read at Start.
	/// </summary>
	public static float camHeight;
	public static float camWidth;
	public static float scaleMulti;
	public int direction;
	public UnityEngine.GUISkin theSkin;
	public UnityEngine.AudioClip clipShot;
	public UnityEngine.Sprite heroEmpty;
	public UnityEngine.Sprite heroLoaded;
	public UnityEngine.SpriteRenderer sprite;
	public UnityEngine.GameObject bulletPrefab;

	public Hero() : base()
	{
		direction = 1;
	}

	public virtual void Start()
	{
		camHeight = UnityEngine.Camera.main.orthographicSize;
		camWidth = camHeight * UnityEngine.Camera.main.aspect;
		// scaleMulti is 1 when camWidth equals this constant and grows in proportion to it.
		scaleMulti = camWidth / 3.191279f;
		sprite = (UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer));
		// Effects that move a fixed step per frame elsewhere depend on this rate.
		UnityEngine.Application.targetFrameRate = 60;
		transform.localScale = new UnityEngine.Vector3((scaleMulti * 0.6f), (scaleMulti * 0.6f), 1);
	}

	public virtual void Update()
	{
		// The loaded sprite is restored here each frame, while the empty sprite is set only after
		// the last shot in OnGUI.
		if (GameManager.bullets > 0)
			sprite.sprite = heroLoaded;
		// Direction 1 moves left and -1 moves right; at speed 42 that is 3.5 units per second.
		if (direction == 1)
			transform.Translate(UnityEngine.Vector3.left * GameManager.speed / 12 * Time.deltaTime, UnityEngine.Space.World);
		else
			transform.Translate(UnityEngine.Vector3.right * GameManager.speed / 12 * Time.deltaTime, UnityEngine.Space.World);
		if (UnityEngine.Input.GetKeyDown("space"))
			changeDirection();
		// Edge checks come after input, so they override a press made past the edge; the 0.22 *
		// scaleMulti margin keeps the hero inside the view.
		if (!(transform.position.x >= (-camWidth + 0.22f * scaleMulti)))
			direction = -1;
		if (!(transform.position.x <= (camWidth - 0.22f * scaleMulti)))
			direction = 1;
	}

	public virtual void changeDirection()
	{
		direction *= -1;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = theSkin;
		// Bottom-right quarter, with a 10 pixel gap from the center line.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 10, UnityEngine.Screen.height / 2, UnityEngine.Screen.width / 2 - 10, UnityEngine.Screen.height / 2), string.Empty))
		{
			if (GameManager.bullets > 0)
			{
				UnityEngine.GameObject bullet;
				// Spawns 0.6 units above the hero, and Bullet.Start gives it upward velocity.
				bullet = UnityEngine.Object.Instantiate(bulletPrefab, new UnityEngine.Vector2(transform.position.x, transform.position.y + 0.6f), UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
				bullet.transform.localScale = new UnityEngine.Vector3((scaleMulti * 0.5f), (scaleMulti * 0.5f), 1);
				GameManager.Bullets(false);
				UnityEngine.AudioSource.PlayClipAtPoint(clipShot, transform.position);
				if (GameManager.bullets < 1)
					sprite.sprite = heroEmpty;
			}
		}

		// Bottom-left quarter, mirroring the fire button.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2, UnityEngine.Screen.width / 2 - 10, UnityEngine.Screen.height / 2), string.Empty))
			changeDirection();
	}
}
