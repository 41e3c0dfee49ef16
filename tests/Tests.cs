/*
 * Runs the scenes that Scenes builds and checks what their scripts leave in PlayerPrefs, in
 * material colours, in the object tree and on the console. load resets the shared static state,
 * stores the given prefs and runs the first frame, so Start already sees them. Each tap then runs
 * one more frame, and the first GUI.Button that contains the tap takes it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class Tests
{
	StringWriter output = new StringWriter ();

	// Loads the scene as the example does, from cleared PlayerPrefs and GUI.matrix, sets the given
	// prefs but those without a value, and runs the first frame.
	void load (string scene, params (string key, object value)[] prefs)
	{
		Console.SetOut (output);
		// This leaves values non-null, so PlayerPrefs.txt is never read and prefs saved by earlier
		// runs cannot reach a test.
		PlayerPrefs.DeleteAll ();
		// All zeros, so any scale found later must have been set by the scene.
		GUI.matrix = default;
		Screen.width = 1000;
		Screen.height = 600;
		Scene.Load (Scenes.build (scene));
		foreach ((string key, object value) in prefs) {
			// A null value matches neither case, so its key stays unset, as the null rows of the
			// theories need.
			if (value is int number) {
				PlayerPrefs.SetInt (key, number);
			} else if (value is string text) {
				PlayerPrefs.SetString (key, text);
			}
		}
		Scene.RunFrame ();
	}

	static void tap (float x, float y)
	{
		Scene.RunFrame ((x, y));
	}

	static Color[] colours (GameObject model)
	{
		return Array.ConvertAll (model.GetComponent<Renderer> ().materials, m => m.color);
	}

	/// <summary>
	/// Alpha defaults to 0.1, the alpha that the tinted colours carry; channels match within
	/// 0.0001.
	/// </summary>
	static void assertColour (Color colour, float r, float g, float b, float a = 0.1f)
	{
		Assert.Equal (new[] { r, g, b, a }, new[] { colour.r, colour.g, colour.b, colour.a }, (x, y) => Math.Abs (x - y) < 0.0001f);
	}

	[Theory]
	[InlineData (200, 670, 100, "redTop", "wearTop", 5)]
	[InlineData (700, 200, 400, "greenShorts", "wearShorts", 0)]
	public void ShopBuysAndWearsAnItemItCanPay (float screenX, float x, float y, string item, string wearKey, int coinsLeft)
	{
		load ("Shop", ("coins", 30));
		tap (screenX, 200);
		tap (x, y);
		// From 30 coins, redTop leaves 5 and greenShorts leaves 0, so the rows price them at 25
		// and 30.
		Assert.Equal (coinsLeft, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (1, PlayerPrefs.GetInt (item));
		Assert.Equal (item, PlayerPrefs.GetString (wearKey));
		Assert.Contains ("PlayOneShot coinsAudio", output.ToString ());
	}

	[Fact]
	public void ShopRefusesAnItemThatCostsMoreThanTheCoins ()
	{
		load ("Shop", ("coins", 25));
		tap (200, 200);
		tap (200, 400);
		Assert.Equal (25, PlayerPrefs.GetInt ("coins"));
		Assert.False (PlayerPrefs.HasKey ("greenTop"));
		Assert.False (PlayerPrefs.HasKey ("wearTop"));
		Assert.DoesNotContain ("PlayOneShot", output.ToString ());
	}

	[Fact]
	public void ShopWearsOwnedItemsAndTheFirstWithoutBuyingIt ()
	{
		load ("Shop", ("pinkShorts", 1));
		tap (700, 200);
		tap (500, 100);
		Assert.Equal ("pinkShorts", PlayerPrefs.GetString ("wearShorts"));
		tap (200, 100);
		Assert.Equal ("whiteShorts", PlayerPrefs.GetString ("wearShorts"));
		Assert.Equal (0, PlayerPrefs.GetInt ("coins"));
		Assert.DoesNotContain ("PlayOneShot", output.ToString ());
	}

	[Fact]
	public void ShopExitsFromItsScreensThenToTheMenu ()
	{
		load ("Shop");
		tap (200, 200);
		tap (50, 50);
		// The first exit only leaves the item screen; the second sets backFromGameplay and asks
		// for Menu.
		Assert.Null (Application.requestedLevel);
		tap (50, 50);
		Assert.Equal (1, PlayerPrefs.GetInt ("backFromGameplay"));
		Assert.Equal ("Menu", Application.requestedLevel);
	}

	[Theory]
	[InlineData ("blue", 0.2f, 0.2f, 0.8f, 0.1f)]
	[InlineData (null, 0.8f, 0.8f, 0.8f, 0.1f)]
	[InlineData ("gold", 1f, 1f, 1f, 1f)]
	public void ColorSettersTintTheWornItems (string colour, float r, float g, float b, float a)
	{
		load ("Game", ("wearTop", colour == null ? null : colour + "Top"), ("wearShorts", colour == null ? null : colour + "Shorts"));
		assertColour (colours (GameObject.Find ("Top")) [0], r, g, b, a);
		assertColour (colours (GameObject.Find ("Shorts")) [0], r, g, b, a);
	}

	[Theory]
	[InlineData ("TEEN", "teen(Clone)")]
	[InlineData (null, "baby(Clone)")]
	public void DragonShowsTheStadiumsModelGrownOnTheTarget (string stadium, string clone)
	{
		// With no stadium saved the baby is cloned; either clone is parented to ImageTarget at
		// scale 1.4.
		load ("Game", ("stadium", stadium));
		Transform dragon = GameObject.Find (clone).transform;
		Assert.Same (GameObject.Find ("ImageTarget").transform, dragon.parent);
		Assert.Equal (new[] { 1.4f, 1.4f, 1.4f }, new[] { dragon.localScale.x, dragon.localScale.y, dragon.localScale.z });
	}

	[Theory]
	[InlineData ("BABY", 0, 0f)]
	[InlineData ("ADULT", 1, 0f)]
	[InlineData ("EGG", 0, 0.001f)]
	public void ChooseColorPaintsTheSavedColoursByStadium (string stadium, int baseMaterial, float lightened)
	{
		load ("Game", ("stadium", stadium), ("baseColor", 0x33CC99), ("partsColor", 0x112233));
		// Instantiate appends the clone after the five scene objects, so it is last.
		Color[] dragon = colours (Scene.objects.Last ());
		Func<float, float> light = c => c + (1f - c) * lightened;
		// 0x33CC99 gives 51, 204, 153 and 0x112233 gives 17, 34, 51 out of 255; ADULT swaps
		// materials 0 and 1, EGG lightens both by 0.001, and material 2 stays white.
		assertColour (dragon [baseMaterial], light (51 / 255f), light (204 / 255f), light (153 / 255f));
		assertColour (dragon [1 - baseMaterial], light (17 / 255f), light (34 / 255f), light (51 / 255f));
		assertColour (dragon [2], 1f, 1f, 1f);
	}

	[Fact]
	public void ChooseColorPicksARandomPaletteWhenAColourIsMissing ()
	{
		load ("Game", ("stadium", "BABY"), ("baseColor", 0x33CC99));
		Color body = colours (Scene.objects.Last ()) [0];
		float[] channels = { body.r * 255f, body.g * 255f, body.b * 255f };
		// Without partsColor the body gets one channel in 150 to 255 and two in 30 to 50, which
		// the saved 51, 204, 153 would fail.
		Assert.Single (channels, c => c >= 150f && c <= 255f);
		Assert.Equal (2, channels.Count (c => c >= 30f && c <= 50f));
	}

	[Theory]
	[InlineData (null, 1)]
	[InlineData (0, 0)]
	public void GameSetsTheFirstPromoOnceAndScalesTheGui (int? saved, int expected)
	{
		load ("Game", ("first_promo", saved));
		// An unset first_promo becomes 1 while a saved 0 stays, and the GUI scale is the screen
		// size over the 1024 by 768 design size.
		Assert.Equal (expected, PlayerPrefs.GetInt ("first_promo"));
		Assert.Equal (1000f / 1024f, GUI.matrix.m00);
		Assert.Equal (600f / 768f, GUI.matrix.m11);
	}
}
