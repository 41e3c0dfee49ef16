// A stand-in for the Unity engine: immediate-mode GUI that prints what it draws.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.Scale (new Vector3 (1f, 1f, 1f));
		public static GUISkin skin;
		// The frame's tap in pixels from the top left, until a button takes it.
		internal static (float x, float y)? tap;

		public static bool Button (Rect position, string text)
		{
			draw ("Button", position, text);
			if (tap is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height) {
				tap = null;
				return true;
			}
			return false;
		}

		public static void Box (Rect position, string text)
		{
			draw ("Box", position, text);
		}

		static void draw (string control, Rect position, string text)
		{
			Console.WriteLine (control + " " + skin?.name + " " + position + " " + text);
		}
	}
}
