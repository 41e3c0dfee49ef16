// A stand-in for the Unity engine: objects, their components and cloning.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Clones a GameObject with its localScale and its components' field values, and adds the
		/// clone to the scene.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject (source.name + "(Clone)");
			clone.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components) {
				Component copy = (Component)component.copy ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			Scene.objects.Add (clone);
			return clone;
		}

		internal virtual Object copy ()
		{
			return (Object)MemberwiseClone ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		public Renderer renderer {
			get { return gameObject.GetComponent<Renderer> (); }
		}

		public AudioSource audio {
			get { return gameObject.GetComponent<AudioSource> (); }
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Looks only in the loaded scene; prefabs are not in it.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Scene.objects.Find (o => o.name == name);
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
	}

	public class Material : Object
	{
		public Color color = new Color (1f, 1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public Material[] materials = new Material[0];

		// Each clone gets its own copies of the materials.
		internal override Object copy ()
		{
			Renderer clone = (Renderer)base.copy ();
			clone.materials = Array.ConvertAll (materials, m => (Material)m.copy ());
			return clone;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("PlayOneShot " + clip.name);
		}
	}

	public class GUISkin : Object
	{
	}
}
