using UnityEngine;

public class Game : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				// Sets the flag only once, so later runs keep any value written afterwards.
				if (!PlayerPrefs.HasKey ("first_promo")) {
						PlayerPrefs.SetInt ("first_promo", 1);
				}
				
		}
		
		// Update is called once per frame
		void Update (){
		
		}

		void OnGUI ()
		{
				GUI.matrix = Utils.resizeScreen ();
		}
}
