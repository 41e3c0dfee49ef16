/*
 * Spawns one dragon prefab at start, chosen by the saved "stadium" string. TEEN and ADULT each
 * pick their own prefab, while BABY, any other value or no saved value gets the baby one.
 */
using UnityEngine;

public class Dragon : MonoBehaviour
{
		public GameObject baby;
		public GameObject teen;
		public GameObject adult;
		private GameObject dragon;

		// Use this for initialization
		void Start ()
		{
				Debug.Log ("Retrieving stadium: " + PlayerPrefs.GetString ("stadium"));
		
				if (PlayerPrefs.GetString ("stadium") == "BABY") {
						dragon = (GameObject)Instantiate (baby);
				} else if (PlayerPrefs.GetString ("stadium") == "TEEN") {
						dragon = (GameObject)Instantiate (teen);
				} else if (PlayerPrefs.GetString ("stadium") == "ADULT") {
						dragon = (GameObject)Instantiate (adult);
				} else {
						dragon = (GameObject)Instantiate (baby);
				}

				// Needs a scene object named ImageTarget. The new dragon is parented to it, and
				// each scale axis grows by 0.4, so 1 becomes 1.4.
				dragon.transform.parent = GameObject.Find ("ImageTarget").transform;	
				dragon.transform.localScale = dragon.transform.localScale + new Vector3 (0.4f, 0.4f, 0.4f);
		
		}


		// Update is called once per frame
		void Update ()
		{
		}

}
