/*
 * Colors the first material of this object's renderer at start from the top choice saved by
 * Memory. Every listed name uses alpha 0.1.
 */
using UnityEngine;
using System;

public class ColorSetterTop : MonoBehaviour
{   

		// Use this for initialization
		void Start () {

				 string wearTop = Memory.getWearTop ();
				// Memory.getWearTop returns "whiteTop" when nothing is saved. A name that matches
				// no case leaves the material color unchanged.
				switch (wearTop) {
				    case "whiteTop":
									renderer.materials [0].color = new Color (0.8f, 0.8f, 0.8f, 0.1f);
									break;
			 	    case "pinkTop":
									renderer.materials [0].color = new Color (0.8f, 0.2f, 0.8f, 0.1f);
									break;
				    case "redTop":
									renderer.materials [0].color = new Color (0.8f, 0.2f, 0.2f, 0.1f);

									break;
				    case "greenTop":
									renderer.materials [0].color = new Color (0.2f, 0.8f, 0.2f, 0.1f);

									break;
				    case "blueTop":
									renderer.materials [0].color = new Color (0.2f, 0.2f, 0.8f, 0.1f);

									break;
				    case "blackTop":
									renderer.materials [0].color = new Color (0.2f, 0.2f, 0.2f, 0.1f);
										
									break;
				}
		}
	
		// Update is called once per frame
		void Update () {
		
		}
}
