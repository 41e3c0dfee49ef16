/*
 * Sets the colors of this object's first three renderer materials when it starts. The base and
 * parts colors come from two packed RGB integers in PlayerPrefs, or from random channel values
 * when either key is missing. The stored "stadium" string then decides which material gets which
 * color, and whether the colors pass through Utils.Lighten.
 */
using System;
using UnityEngine;

public class ChooseColor : MonoBehaviour
{

		int baseColor;
		int partsColor;
		int baseR;
		int baseG;
		int baseB;
		int  partsR;
		int partsG;
		int partsB;

		// Use this for initialization
		void Start ()
		{
				extractColors ();
		}

		// Update is called once per frame
		void Update ()
		{
		}
	
		private void extractColors ()
		{
				if (PlayerPrefs.HasKey ("baseColor") && PlayerPrefs.HasKey ("partsColor")) {			
						baseColor = PlayerPrefs.GetInt("baseColor");
						partsColor = PlayerPrefs.GetInt("partsColor");

						// Masks and shifts pull out each byte. For example, 0x3366CC gives R 51, G
						// 102 and B 204.
						baseR = (baseColor & 0xFF0000) >> 16;
						baseG = (baseColor & 0x00FF00) >>  8;
						baseB = (baseColor & 0x0000FF);

						Debug.Log ("baseR:" + baseR);
						Debug.Log ("baseG:" + baseG);
						Debug.Log ("baseB:" + baseB);

						partsR = (partsColor & 0xFF0000) >> 16;
						partsG = (partsColor & 0x00FF00) >> 8;
						partsB = (partsColor & 0x0000FF);

						Debug.Log ("partsR:" + partsR);
						Debug.Log ("partsG:" + partsG);
						Debug.Log ("partsB:" + partsB);
				} else {

						// Without saved colors, the base gets one strong channel (150–255 after
						// truncation) and two weak ones (30–50). The parts values are all high
						// (120–255). A new draw happens on each Start while either key is absent.
						int r = (int)UnityEngine.Random.Range (150f, 255f);
						int g = (int)UnityEngine.Random.Range (30f, 50f);
						int c = (int)UnityEngine.Random.Range (30f, 50f);

						int r2 = (int)UnityEngine.Random.Range (150f, 255f);
						int g2 = (int)UnityEngine.Random.Range (120f, 200f);
						int c2 = (int)UnityEngine.Random.Range (120f, 200f);

						// Integer Range excludes its maximum, so mix is 0, 1 or 2. Exactly one
						// branch below runs, and it places the strong channel.
						int mix = UnityEngine.Random.Range (0, 3);			
		
						Debug.Log("mix:" + mix);
						if (mix == 0) {
								baseR = r;
								baseG = g;
								baseB = c;

								partsR = g2;
								partsG = c2;
								partsB = r2;
						} else if (mix == 1) {
								baseR = g;
								baseG = r;
								baseB = c;
		
								partsR = r2;
								partsG = g2;
								partsB = c2;
						} else if (mix == 2) {
								baseR = g;
								baseG = c;
								baseB = r;
		
								partsR = r2;
								partsG = g2;
								partsB = c2;
						}
				}

				// Every branch writes materials 0 to 2, so the renderer needs at least three.
				// Dividing by 255.0 keeps the math in floating point, so 51 becomes 0.2. ADULT
				// swaps the base and parts materials, and any other or missing value lightens all
				// three colors.
				if (PlayerPrefs.GetString ("stadium") == "BABY" || PlayerPrefs.GetString ("stadium") == "TEEN") {
						renderer.materials [0].color = new Color ((float)(baseR / 255.0), (float)(baseG / 255.0), (float)(baseB / 255.0), 0.1f); 
						renderer.materials [1].color = new Color ((float)(partsR / 255.0), (float)(partsG / 255.0), (float)(partsB / 255.0), 0.1f); 
						renderer.materials [2].color = new Color (1f, 1f, 1f, 0.1f);
				} else if (PlayerPrefs.GetString ("stadium") == "ADULT") { 
						renderer.materials [1].color = new Color ((float)(baseR / 255.0), (float)(baseG / 255.0), (float)(baseB / 255.0), 0.1f); 
						renderer.materials [0].color = new Color ((float)(partsR / 255.0), (float)(partsG / 255.0), (float)(partsB / 255.0), 0.1f); 
						renderer.materials [2].color = new Color (1f, 1f, 1f, 0.1f);
				} else {
						renderer.materials [0].color = Utils.Lighten(new Color ((float)(baseR / 255.0), (float)(baseG / 255.0), (float)(baseB / 255.0), 0.1f),0.001f); 
						renderer.materials [1].color = Utils.Lighten(new Color ((float)(partsR / 255.0), (float)(partsG / 255.0), (float)(partsB / 255.0), 0.1f),0.001f); 
						renderer.materials [2].color = Utils.Lighten(new Color (1.0f, 1f, 1f, 0.1f),0.001f);
				}
		}
}
