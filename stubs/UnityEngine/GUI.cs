// Stand-in for the Unity engine: not Unity's code, only what this project's scripts, the example and the tests call.
// The renderer here draws nothing: it keeps what each OnGUI pass draws, so that it can be printed.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		static readonly Stack<float[]> groups = new Stack<float[]>();

		public static GUISkin skin { get; set; }

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("DrawTexture", Place(position), image, null);
		}

		/// <summary>Draws a button with its style's normal background; true when the pending tap falls inside it.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect placed = Place(position);
			Engine.Draw("Button", placed, style.normal.background, text);
			return Engine.TakeClick(placed);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Box", Place(position), null, text);
		}

		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
		{
			Engine.Draw("VerticalSlider", Place(position), null, value.ToString());
			return value;
		}

		/// <summary>Until EndGroup, rects are taken from the group's corner.</summary>
		public static void BeginGroup(Rect position)
		{
			groups.Push(Engine.groupOffset);
			Engine.groupOffset = new float[] { Engine.groupOffset[0] + position.x, Engine.groupOffset[1] + position.y };
		}

		public static void EndGroup()
		{
			Engine.groupOffset = groups.Pop();
		}

		static Rect Place(Rect position)
		{
			return new Rect(position.x + Engine.groupOffset[0], position.y + Engine.groupOffset[1], position.width, position.height);
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUISkin : Object
	{
	}

	public enum FontStyle
	{
		Normal,
		Bold
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;

		public static int height { get; set; } = 480;
	}

	public static class Input
	{
		/// <summary>True during the frame after the key was given.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keyDown == key;
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}
}
