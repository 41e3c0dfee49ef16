/*
 * Wraps PlayerPrefs for clothing. Ownership flags are stored as ints under each item's own name,
 * and the worn top and shorts are stored under fixed keys. Each setter saves immediately.
 */
using System;
using UnityEngine;

public class Memory
{
	
		public Memory ()
		{
		}
		
		/// <summary>
		/// Returns 1 after setOwnedTop has run for this name and 0 if it never has. The item name
		/// itself is the PlayerPrefs key.
		/// </summary>
		public static int getOwnedTop (String top)
		{
				return PlayerPrefs.GetInt (top, 0);
		}
		
		public static void setOwnedTop (String top)
		{
				PlayerPrefs.SetInt (top, 1);
				PlayerPrefs.Save ();
		}
		
		public static String getWearTop ()
		{
				return PlayerPrefs.GetString ("wearTop", "whiteTop");
		}
		
		public static void setWearTop (String top)
		{
				PlayerPrefs.SetString ("wearTop", top);
				PlayerPrefs.Save ();
		}	
		
		public static int getOwnedShorts (String shorts)
		{
				return PlayerPrefs.GetInt (shorts, 0);
		}
		
		public static void setOwnedShorts (String shorts)
		{
				PlayerPrefs.SetInt (shorts, 1);
				PlayerPrefs.Save ();
		}
		
		public static String getWearShorts ()
		{
				return PlayerPrefs.GetString ("wearShorts", "whiteShorts");
		}
		
		public static void setWearShorts (String shorts)
		{
				PlayerPrefs.SetString ("wearShorts", shorts);
				PlayerPrefs.Save ();
		}	
}
