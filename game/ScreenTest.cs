/*
 * Shows screen diagnostics: Start places the object 1.92 units in from the left edge of the camera
 * view, Update copies the screen size every frame and logs the width, and OnGUI prints the width,
 * height, dpi and camera extents down the left side with a TEST label at top right.
 */
using System;
using UnityEngine;

[Serializable]
public class ScreenTest : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Read at Start and not refreshed after orientation changes.
	/// </summary>
	public static float camHeight;
	public static float camWidth;
	public static int width;
	public static int height;
	/// <summary>
	/// Read once at type initialization, with 1 added before display.
	/// </summary>
	public static float dpi = UnityEngine.Screen.dpi + 1;
	public UnityEngine.GUISkin theSkin;
	public UnityEngine.GUIStyle tooltipStyle;

	public virtual void Start()
	{
		camHeight = UnityEngine.Camera.main.orthographicSize;
		camWidth = camHeight * UnityEngine.Camera.main.aspect;
		// With camWidth 3 this puts the object at x -1.08.
		transform.position = new UnityEngine.Vector3((-camWidth + 1.92f), 0, 0);
	}

	public virtual void Update()
	{
		width = UnityEngine.Screen.width;
		height = UnityEngine.Screen.height;
		// Logs every frame, so the console fills quickly while this runs.
		UnityEngine.Debug.Log(width);
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 10, 400, 250), string.Empty + width);
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 30, 400, 250), string.Empty + height);
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 50, 400, 250), string.Empty + dpi);
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 70, 400, 250), string.Empty + camHeight);
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 90, 400, 250), string.Empty + camWidth);
		// Starts at the horizontal center and stops a twentieth of the width short of the right
		// edge.
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, 10, UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 20, 50), "TEST", tooltipStyle);
	}
}
