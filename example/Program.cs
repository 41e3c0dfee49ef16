using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Usage: SCENE [X,Y ...]. Loads SCENE on a 1000 x 600 screen, runs one frame, then one frame for
// each tap X,Y in pixels from the top left; a level that a frame loads runs one frame too.
if (args.Length == 0) {
	Console.WriteLine ("usage: dotnet run --project example -- Shop|Game|Menu [X,Y ...]");
	return 1;
}
Screen.width = 1000;
Screen.height = 600;
Scene.Load (Scenes.build (args [0]));
frame (null);
foreach (string tap in args.Skip (1)) {
	float[] xy = tap.Split (',').Select (n => float.Parse (n, CultureInfo.InvariantCulture)).ToArray ();
	frame ((xy [0], xy [1]));
}
// Unity saves PlayerPrefs when the player quits.
PlayerPrefs.Save ();
foreach (GameObject o in Scene.objects) {
	Renderer renderer = o.GetComponent<Renderer> ();
	Console.WriteLine (o.name + ", parent " + (o.transform.parent?.gameObject.name ?? "none") + ", localScale " + o.transform.localScale + (renderer == null ? "" : ", colours " + string.Join (" ", renderer.materials.Select (m => m.color))));
}
Console.WriteLine (FormattableString.Invariant ($"GUI.matrix scale: {GUI.matrix.m00}, {GUI.matrix.m11}, {GUI.matrix.m22}"));
return 0;

static void frame ((float x, float y)? tap)
{
	Scene.RunFrame (tap);
	while (Application.requestedLevel != null) {
		Scene.Load (Scenes.build (Application.requestedLevel));
		Scene.RunFrame ();
	}
}
