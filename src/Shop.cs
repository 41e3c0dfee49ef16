/*
 * Runs an immediate-mode clothing shop whose visible screen is chosen by the mainScreen,
 * topsScreen and shortsScreen flags, all redrawn on every OnGUI pass. Start reads ownership flags
 * and the names of the worn top and shorts through Memory, and builds skin lists that pair with
 * each item index. Clicking an unowned item spends coins kept in PlayerPrefs under "coins" if the
 * balance covers its price, records it as owned and wears it. Clicking an owned item only switches
 * what is worn. Items 0 to 2 form a row at the top of the screen, and items 3 to 5 form a second
 * row at half screen height.
 */
using UnityEngine;
using System.Collections;

public class Shop : MonoBehaviour {

	public GUISkin buttonShorts;
	public GUISkin buttonTops;
	public GUISkin exit;	
	public GUISkin whiteTop,pinkTop,redTop,greenTop,blueTop,blackTop;
	public GUISkin whiteShorts,pinkShorts,redShorts,greenShorts,blueShorts,blackShorts;
	public GUISkin coin,check,none;
	public AudioClip coinsAudio;

	/// <summary>
	/// Index i ties together strTop, priceTop, ownTop and skinTop, so all four must keep the same
	/// order and length; the same holds for the shorts arrays.
	/// </summary>
	string[] strTop={"whiteTop","pinkTop","redTop","greenTop","blueTop","blackTop"};
	string[] strShorts={"whiteShorts","pinkShorts","redShorts","greenShorts","blueShorts","blackShorts"};
	int[] priceTop={10,20,25,30,35,40};
	int[] priceShorts={10,20,25,30,35,40};
	/// <summary>
	/// Computed once when the component is constructed, so a later resolution change does not
	/// resize buttons; every item button is square, with this width as both sides.
	/// </summary>
	float buttonWidth=Screen.width*0.28f;
	float buttonHeight=Screen.height*0.23f;
	bool topsScreen=false;
	bool shortsScreen=false;
	string language = string.Empty;
	bool mainScreen=true;
	ArrayList skinTop;
	ArrayList skinShorts;
	
	int[] idTop;
	int[] idShorts;
	/// <summary>
	/// Per-item ownership flags parallel to strTop; OnGUI treats 0 as not owned and any other value
	/// as owned.
	/// </summary>
	int[] ownTop;
	int[] ownShorts;
	/// <summary>
	/// Name of the worn top, compared against strTop entries to decide where the check mark is
	/// drawn.
	/// </summary>
	string wearTop;
	string wearShorts;

	void Start () {
		language = Application.systemLanguage.ToString();		
		ownTop = new int[strTop.Length];
		for (int i=0;i<strTop.Length;i++){
			// Index 0 is marked owned without asking Memory, so the first item of each kind is
			// always available.
			if(i==0){
				ownTop[i]=1;
			}else{
				ownTop[i]=Memory.getOwnedTop(strTop[i]);
			}
		}
		ownShorts = new int[strShorts.Length];
		for(int i=0;i<strShorts.Length;i++){
			if(i==0){
				ownShorts[i]=1;
			}else{
				ownShorts[i]=Memory.getOwnedShorts(strShorts[i]);
			}
		}
		wearTop=Memory.getWearTop();
		wearShorts=Memory.getWearShorts();
		// The add order must match strTop, because OnGUI casts skinTop[i] to the skin for item i.
		skinTop = new ArrayList ();
		skinTop.Add (whiteTop);
		skinTop.Add (pinkTop);
		skinTop.Add (redTop);
		skinTop.Add (greenTop);
		skinTop.Add (blueTop);
		skinTop.Add (blackTop);
		skinShorts = new ArrayList ();
		skinShorts.Add (whiteShorts);
		skinShorts.Add (pinkShorts);
		skinShorts.Add (redShorts);
		skinShorts.Add (greenShorts);
		skinShorts.Add (blueShorts);
		skinShorts.Add (blackShorts);
	}

	void Update () {
		Debug.Log (wearTop);
	}

	void OnGUI(){
		if (mainScreen) {
			GUI.skin = exit;
			// Position and size both come from Screen.height, so the exit button stays square,
			// offset by a thirtieth of the height and a tenth of the height on each side.
			if (GUI.Button (new Rect (Screen.height / 30, Screen.height / 30, Screen.height / 10, Screen.height / 10), string.Empty)) {
				// Save runs before LoadLevel so the flag is written out before the scene changes.
				PlayerPrefs.SetInt("backFromGameplay",1);
                PlayerPrefs.Save();
                Application.LoadLevel("Menu");
			}
			GUI.skin = buttonTops;
			// For a 1000-pixel-wide screen, buttonWidth is 280, the tops button starts at x=125
			// and the shorts button at about x=606, both at a quarter of the screen height.
			if(GUI.Button(new Rect((Screen.width/8),Screen.height/4,buttonWidth,buttonWidth),string.Empty)){
				mainScreen=false;
				topsScreen=true;
			}
			GUI.skin = buttonShorts;
			if(GUI.Button(new Rect(Screen.width/1.65f,Screen.height/4,buttonWidth,buttonWidth),string.Empty)){
				mainScreen=false;
				shortsScreen=true;
			}
		}
		
		// This is a separate if rather than else-if, so a click that sets topsScreen on the main
		// screen draws the tops screen in the same OnGUI pass.
		if (topsScreen) {
			GUI.skin = exit;
			if (GUI.Button (new Rect (Screen.height / 30, Screen.height / 30, Screen.height / 10, Screen.height / 10), string.Empty)) {
				topsScreen=false;
				mainScreen=true;
			}
			for (int i = 0; i < strTop.Length; i++) {
				// The first row sits at y=0 with x = Screen.width/10 + i*buttonWidth; the else
				// branch moves items 3 to 5 down to Screen.height/2 and back by three button
				// widths.
				if(i<=2){
					GUI.skin = (GUISkin)skinTop[i];
					if (GUI.Button (new Rect ((Screen.width / 10) + (i * buttonWidth), 0, buttonWidth, buttonWidth), string.Empty)) {							
						if (ownTop [i] == 0) {
							int coins=PlayerPrefs.GetInt("coins",0);
							// The item is bought only if the balance stays at zero or above; with
							// 25 coins and a price of 30 the difference is -5, so nothing changes
							// and no message is shown.
							if(coins-priceTop[i]>=0){
								audio.PlayOneShot(coinsAudio);
								// Ownership is stored first, then the reduced balance is saved,
								// and the new item is worn right away.
								Memory.setOwnedTop(strTop[i]);
								ownTop[i]=1;
								coins-=priceTop[i];
								PlayerPrefs.SetInt("coins",coins);
                                PlayerPrefs.Save();
                                Memory.setWearTop(strTop[i]);
								wearTop=strTop[i];
							}
						} else {	
							if (strTop [i] != wearTop) {
								Memory.setWearTop (strTop [i]);
								wearTop = strTop [i];
							}
						}
					} 
					// The check mark sits half a button width in from the button's left edge, with
					// its top at buttonWidth - buttonWidth/9, near the button's bottom.
					if (strTop [i] == wearTop) {
						GUI.skin = check;
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth + buttonWidth / 2), buttonWidth - buttonWidth / 9, buttonWidth / 5, buttonWidth / 5), string.Empty);
					}
					// An unowned item shows a coin icon, plus a price label drawn with the none
					// skin across the full button width; concatenating with string.Empty turns the
					// int price into text.
					if (ownTop [i] == 0) {
						GUI.skin = coin;
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth + buttonWidth / 5), buttonWidth - buttonWidth / 9, buttonWidth / 5, buttonWidth / 5), string.Empty);
						GUI.skin = none;
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth), buttonWidth - buttonWidth / 9, buttonWidth, buttonWidth / 5), string.Empty + priceTop [i]);
					}
				}else{
					GUI.skin = (GUISkin)skinTop[i];
					// Subtracting 3*buttonWidth lines each second-row item up under its first-row
					// counterpart: with buttonWidth 280 on a 1000-pixel screen, i=4 gives 100 +
					// 1120 - 840 = 380, the same x as i=1.
					if ( GUI.Button (new Rect ((Screen.width / 10) + (i * buttonWidth)-(3*buttonWidth), Screen.height/2, buttonWidth, buttonWidth), string.Empty)) {							
						if (ownTop [i] == 0) {
							int coins=PlayerPrefs.GetInt("coins",0);
							if(coins-priceTop[i]>=0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedTop(strTop[i]);
								ownTop[i]=1;
								coins-=priceTop[i];
								PlayerPrefs.SetInt("coins",coins);
                                PlayerPrefs.Save();
                                Memory.setWearTop(strTop[i]);
								wearTop=strTop[i];
							}
						} else {	
							if (strTop [i] != wearTop) {
								Memory.setWearTop (strTop [i]);
								wearTop = strTop [i];
							}
						}
					} 
					if (strTop [i] == wearTop) {
						GUI.skin = check;
						// Second-row overlays are pinned to Screen.height - buttonWidth/4.8
						// instead of to the button's own y; with a height of 600 and buttonWidth
						// 280, that puts them at about y=541.7.
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth + buttonWidth / 2)-(3*buttonWidth), Screen.height-(buttonWidth / 4.8f), buttonWidth / 5, buttonWidth / 5), string.Empty);
					}
					if (ownTop [i] == 0) {
						GUI.skin = coin;
						GUI.Box (new Rect ((Screen.width / 10) + (i * buttonWidth + buttonWidth / 5)-(3*buttonWidth), Screen.height-(buttonWidth / 4.8f), buttonWidth / 5, buttonWidth / 5), string.Empty);
						GUI.skin = none;
						GUI.Box (new Rect ((Screen.width / 10) + (i * buttonWidth)-(3*buttonWidth), Screen.height-(buttonWidth / 4.8f), buttonWidth, buttonWidth / 5), string.Empty + priceTop [i]);
					}
				}
			}
		}
				
		// The shorts screen repeats the tops screen's layout, purchase and wear logic, using the
		// shorts arrays and the Memory shorts calls.
		if (shortsScreen) {
			GUI.skin = exit;
			if (GUI.Button (new Rect (Screen.height / 30, Screen.height / 30, Screen.height / 10, Screen.height / 10), string.Empty)) {
				shortsScreen=false;
				mainScreen=true;
			}
			for (int i = 0; i < strShorts.Length; i++) {
				if(i<=2){
					GUI.skin = (GUISkin)skinShorts[i];
					if (GUI.Button (new Rect ((Screen.width / 10) + (i * buttonWidth), 0, buttonWidth, buttonWidth), string.Empty)) {							
						if (ownShorts [i] == 0) {
							int coins=PlayerPrefs.GetInt("coins",0);
							if(coins-priceShorts[i]>=0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedShorts(strShorts[i]);
								ownShorts[i]=1;
								coins-=priceShorts[i];
								PlayerPrefs.SetInt("coins",coins);
                                PlayerPrefs.Save();
                                Memory.setWearShorts(strShorts[i]);
								wearShorts=strShorts[i];
							}
						} else {	
							if (strShorts [i] != wearShorts) {
								Memory.setWearShorts (strShorts [i]);
								wearShorts = strShorts [i];
							}
						}
					} 
					if (strShorts [i] == wearShorts) {
						GUI.skin = check;
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth + buttonWidth / 2), buttonWidth-(buttonWidth / 9), buttonWidth / 5, buttonWidth / 5), string.Empty);
					}
					if (ownShorts [i] == 0) {
						GUI.skin = coin;
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth + buttonWidth / 5), buttonWidth - buttonWidth / 9, buttonWidth / 5, buttonWidth / 5), string.Empty);
						GUI.skin = none;
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth), buttonWidth - buttonWidth / 9, buttonWidth, buttonWidth / 5), string.Empty + priceShorts [i]);
					}
				}else{
					GUI.skin = (GUISkin)skinShorts[i];
					if ( GUI.Button (new Rect ((Screen.width / 10) + (i * buttonWidth)-(3*buttonWidth), Screen.height/2, buttonWidth, buttonWidth), string.Empty)) {							
						if (ownShorts [i] == 0) {
							int coins=PlayerPrefs.GetInt("coins",0);
							// The same balance rule as for tops applies, checked against
							// priceShorts.
							if(coins-priceShorts[i]>=0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedShorts(strShorts[i]);
								ownShorts[i]=1;
								coins-=priceShorts[i];
								PlayerPrefs.SetInt("coins",coins);
                                PlayerPrefs.Save();
                                Memory.setWearShorts(strShorts[i]);
								wearShorts=strShorts[i];
							}
						} else {	
							if (strShorts [i] != wearShorts) {
								Memory.setWearShorts (strShorts [i]);
								wearShorts = strShorts [i];
							}
						}
					} 
					// The second-row check mark also uses the screen-bottom y offset, so it lines
					// up with the coin and price overlays.
					if (strShorts [i] == wearShorts) {
						GUI.skin = check;
						GUI.Box (new Rect (Screen.width / 10 + (i * buttonWidth + buttonWidth / 2)-(3*buttonWidth), Screen.height-(buttonWidth / 4.8f), buttonWidth / 5, buttonWidth / 5), string.Empty);
					}
					if (ownShorts [i] == 0) {
						GUI.skin = coin;
						GUI.Box (new Rect ((Screen.width / 10) + (i * buttonWidth + buttonWidth / 5)-(3*buttonWidth), Screen.height-(buttonWidth / 4.8f), buttonWidth / 5, buttonWidth / 5), string.Empty);
						GUI.skin = none;
						GUI.Box (new Rect ((Screen.width / 10) + (i * buttonWidth)-(3*buttonWidth), Screen.height-(buttonWidth / 4.8f), buttonWidth, buttonWidth / 5), string.Empty + priceShorts [i]);
					}
				}
			}
		}
	}
}
