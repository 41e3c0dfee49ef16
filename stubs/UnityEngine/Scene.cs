// A stand-in for the Unity engine: the loaded scene and the frame loop that the host drives.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		public static void Load (IEnumerable<GameObject> scene)
		{
			objects = scene.ToList ();
			started.Clear ();
			Application.requestedLevel = null;
		}

		/// <summary>
		/// Starts every component not started yet, those that Instantiate adds meanwhile too, then
		/// calls Update and OnGUI on each; tap is in pixels from the top left.
		/// </summary>
		public static void RunFrame ((float x, float y)? tap = null)
		{
			for (int i = 0; i < objects.Count; i++) {
				foreach (MonoBehaviour behaviour in scripts (objects [i]).Where (started.Add)) {
					call (behaviour, "Start");
				}
			}
			send ("Update");
			GUI.tap = tap;
			send ("OnGUI");
			GUI.tap = null;
		}

		static MonoBehaviour[] scripts (GameObject gameObject)
		{
			return gameObject.components.OfType<MonoBehaviour> ().ToArray ();
		}

		static void send (string method)
		{
			foreach (MonoBehaviour behaviour in objects.ToArray ().SelectMany (scripts)) {
				call (behaviour, method);
			}
		}

		// Calls the script's method by name, as Unity does, private or not.
		static void call (MonoBehaviour behaviour, string method)
		{
			behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (behaviour, null);
		}
	}
}
