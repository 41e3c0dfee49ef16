using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene in code as its scene file would hold it; art is blank placeholders.
/// </summary>
public static class Scenes
{
	public static GameObject[] build (string name)
	{
		switch (name) {
		case "Shop":
			Shop shop = add<Shop> ("Shop");
			shop.gameObject.AddComponent<AudioSource> ();
			foreach (FieldInfo field in typeof(Shop).GetFields ()) {
				if (field.FieldType == typeof(GUISkin)) {
					field.SetValue (shop, new GUISkin { name = field.Name });
				}
			}
			shop.coinsAudio = new AudioClip { name = "coinsAudio" };
			return new[] { shop.gameObject };
		case "Game":
			// The prefabs are not in the scene: Dragon clones one of them.
			Dragon dragon = add<Dragon> ("Dragon");
			dragon.baby = model<ChooseColor> ("baby", 3);
			dragon.teen = model<ChooseColor> ("teen", 3);
			dragon.adult = model<ChooseColor> ("adult", 3);
			return new[] { add<Game> ("Game").gameObject, new GameObject ("ImageTarget"), dragon.gameObject, model<ColorSetterTop> ("Top", 1), model<ColorSetterShorts> ("Shorts", 1) };
		case "Menu":
			return new[] { add<MenuAnimation> ("Menu").gameObject };
		}
		throw new ArgumentException ("No scene named " + name);
	}

	static T add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	// An object with a Renderer of blank materials and the script that colours them.
	static GameObject model<T> (string name, int materials) where T : MonoBehaviour, new()
	{
		GameObject model = add<T> (name).gameObject;
		model.AddComponent<Renderer> ().materials = Enumerable.Range (0, materials).Select (i => new Material ()).ToArray ();
		return model;
	}
}
