// A stand-in for the Unity engine: the player's screen, language, level loading, log and random numbers.
using System;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		English
	}

	public static class Screen
	{
		// Set by the host before it loads a scene.
		public static int width, height;
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		// The level that a script asked for, kept for the host until it loads it.
		public static string requestedLevel;

		public static void LoadLevel (string name)
		{
			Console.WriteLine ("LoadLevel " + name);
			requestedLevel = name;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)source.NextDouble () * (max - min);
		}

		// Excludes max, as Unity's int overload does.
		public static int Range (int min, int max)
		{
			return source.Next (min, max);
		}
	}
}
