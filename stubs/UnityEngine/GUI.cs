// Stand-in for the Unity engine, which cannot run here: the immediate-mode GUI. Nothing is drawn;
// each control is recorded for the start program to print, and a tap makes the first button drawn
// under it in that frame return true.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin skinSet;
		static readonly GUISkin defaultSkin = new GUISkin();
		internal static Vector2? tap;

		/// <summary>null means the default skin.</summary>
		public static GUISkin skin { get => skinSet ?? defaultSkin; set => skinSet = value; }
		public static Color backgroundColor = Color.white;

		public static bool Button(Rect position, string text) => Button(position, text, skin.button);
		public static bool Button(Rect position, Texture image) => Button(position, image?.name, skin.button);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", text, position);
			if (tap == null || !position.Contains(tap.Value)) return false;
			tap = null;
			return true;
		}

		public static void Label(Rect position, string text) => Draw("label", text, position);
		public static void Label(Rect position, Texture image) => Draw("label", image?.name, position);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("label", text, position);

		static void Draw(string kind, string text, Rect r)
			=> Engine.controls.Add(FormattableString.Invariant($"{kind} \"{text?.Replace("\n", "\\n")}\" {r.x:0.##} {r.y:0.##} {r.width:0.##} {r.height:0.##}"));
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), button = new GUIStyle(), textArea = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap;

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			normal = new GUIStyleState { textColor = other.normal.textColor };
			fontSize = other.fontSize;
			fontStyle = other.fontStyle;
			alignment = other.alignment;
			wordWrap = other.wordWrap;
		}

		/// <summary>A plain measure: a character is 0.6 of the font size wide, a line 1.2 high; size 0 means 13.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			float size = fontSize > 0 ? fontSize : 13;
			return new Vector2(content.text.Length * size * 0.6f, size * 1.2f);
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text) { this.text = text; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
}
