using UnityEngine;

public class Utils
{
		// The resolution that the GUI layouts are made for.
		const float designWidth = 1024f;
		const float designHeight = 768f;

		/// <summary>
		/// Moves r, g and b toward white by amount, 0 leaving the colour as it is and 1 making it
		/// white; the alpha stays.
		/// </summary>
		public static Color Lighten (Color color, float amount)
		{
				return new Color (color.r + (1f - color.r) * amount, color.g + (1f - color.g) * amount, color.b + (1f - color.b) * amount, color.a);
		}

		/// <summary>
		/// The GUI matrix that scales the design resolution to the current screen.
		/// </summary>
		public static Matrix4x4 resizeScreen ()
		{
				return Matrix4x4.Scale (new Vector3 (Screen.width / designWidth, Screen.height / designHeight, 1f));
		}
}
