/*
 * Colors the first material of this object's renderer at start from the shorts choice saved by
 * Memory. Every listed name uses alpha 0.1.
 */
using UnityEngine;
using System;

public class ColorSetterShorts : MonoBehaviour
{  
		// Use this for initialization
		void Start () {
				string wearShorts = Memory.getWearShorts ();
				// Memory.getWearShorts returns "whiteShorts" when nothing is saved. A name that
				// matches no case leaves the material color unchanged.
				switch (wearShorts) {
				    case "whiteShorts":
									renderer.materials [0].color = new Color (0.8f, 0.8f, 0.8f, 0.1f);
									break;
			 	    case "pinkShorts":
									renderer.materials [0].color = new Color (0.8f, 0.2f, 0.8f, 0.1f);
									break;
				    case "redShorts":
									renderer.materials [0].color = new Color (0.8f, 0.2f, 0.2f, 0.1f);

									break;
				    case "greenShorts":
									renderer.materials [0].color = new Color (0.2f, 0.8f, 0.2f, 0.1f);

									break;
				    case "blueShorts":
									renderer.materials [0].color = new Color (0.2f, 0.2f, 0.8f, 0.1f);

									break;
				    case "blackShorts":
									renderer.materials [0].color = new Color (0.2f, 0.2f, 0.2f, 0.1f);
										
									break;
				}
		}
	
		// Update is called once per frame
		void Update () {
		
		}
}
