/*
 * Seeds the saved lock state of purchasable items the first time the game starts. It reads the
 * isFirstTime key, whose absence counts as false, and in that case writes it. It then marks items
 * 1 to 9 of each of the five categories (flavors, candy, addons, sideorders, toppings) unlocked
 * and items 10 to 15 locked, and sets remove_ads to true. The Utils unlock methods later write
 * false to the same item 10 to 15 keys.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The default of false makes a missing key mean first run; once the key is written, later
		// starts skip the whole block. So edits to these defaults never reach an install that has
		// already run unless the key is cleared.
		if(!PlayerPrefsX.GetBool("isFirstTime",false))
		{
			PlayerPrefsX.SetBool("isFirstTime",true);
			
			//Flavors
			PlayerPrefsX.SetBool("FLAVOR_1_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_2_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_3_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_4_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_5_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_6_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_7_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_8_LOCKED",false);
			PlayerPrefsX.SetBool("FLAVOR_9_LOCKED",false);
			
			// Items 10 to 15 start locked; Utils.unlockFlavor clears exactly these key strings, so
			// renaming a key on either side stops that item from unlocking.
			PlayerPrefsX.SetBool("FLAVOR_10_LOCKED",true);
			PlayerPrefsX.SetBool("FLAVOR_11_LOCKED",true);
			PlayerPrefsX.SetBool("FLAVOR_12_LOCKED",true);
			PlayerPrefsX.SetBool("FLAVOR_13_LOCKED",true);
			PlayerPrefsX.SetBool("FLAVOR_14_LOCKED",true);
			PlayerPrefsX.SetBool("FLAVOR_15_LOCKED",true);
			
			//Candy
			PlayerPrefsX.SetBool("CANDY_1_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_2_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_3_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_4_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_5_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_6_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_7_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_8_LOCKED",false);
			PlayerPrefsX.SetBool("CANDY_9_LOCKED",false);
			
			// Same split for candy: 1 to 9 open, 10 to 15 locked until Utils.unlockCandy runs.
			PlayerPrefsX.SetBool("CANDY_10_LOCKED",true);
			PlayerPrefsX.SetBool("CANDY_11_LOCKED",true);
			PlayerPrefsX.SetBool("CANDY_12_LOCKED",true);
			PlayerPrefsX.SetBool("CANDY_13_LOCKED",true);
			PlayerPrefsX.SetBool("CANDY_14_LOCKED",true);
			PlayerPrefsX.SetBool("CANDY_15_LOCKED",true);
			
			//Addons
			PlayerPrefsX.SetBool("ADDON_1_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_2_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_3_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_4_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_5_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_6_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_7_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_8_LOCKED",false);
			PlayerPrefsX.SetBool("ADDON_9_LOCKED",false);
			
			// Addons 10 to 15 locked; Utils.unlockAddon clears these keys.
			PlayerPrefsX.SetBool("ADDON_10_LOCKED",true);
			PlayerPrefsX.SetBool("ADDON_11_LOCKED",true);
			PlayerPrefsX.SetBool("ADDON_12_LOCKED",true);
			PlayerPrefsX.SetBool("ADDON_13_LOCKED",true);
			PlayerPrefsX.SetBool("ADDON_14_LOCKED",true);
			PlayerPrefsX.SetBool("ADDON_15_LOCKED",true);
			
			//Sideorders
			PlayerPrefsX.SetBool("SIDEORDER_1_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_2_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_3_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_4_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_5_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_6_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_7_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_8_LOCKED",false);
			PlayerPrefsX.SetBool("SIDEORDER_9_LOCKED",false);
			
			// Sideorders 10 to 15 locked; Utils.unlockSideorder clears these keys.
			PlayerPrefsX.SetBool("SIDEORDER_10_LOCKED",true);
			PlayerPrefsX.SetBool("SIDEORDER_11_LOCKED",true);
			PlayerPrefsX.SetBool("SIDEORDER_12_LOCKED",true);
			PlayerPrefsX.SetBool("SIDEORDER_13_LOCKED",true);
			PlayerPrefsX.SetBool("SIDEORDER_14_LOCKED",true);
			PlayerPrefsX.SetBool("SIDEORDER_15_LOCKED",true);
			
			//Toppings
			PlayerPrefsX.SetBool("TOPPING_1_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_2_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_3_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_4_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_5_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_6_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_7_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_8_LOCKED",false);
			PlayerPrefsX.SetBool("TOPPING_9_LOCKED",false);
			
			// Toppings 10 to 15 locked; Utils.unlockTopping clears these keys.
			PlayerPrefsX.SetBool("TOPPING_10_LOCKED",true);
			PlayerPrefsX.SetBool("TOPPING_11_LOCKED",true);
			PlayerPrefsX.SetBool("TOPPING_12_LOCKED",true);
			PlayerPrefsX.SetBool("TOPPING_13_LOCKED",true);
			PlayerPrefsX.SetBool("TOPPING_14_LOCKED",true);
			PlayerPrefsX.SetBool("TOPPING_15_LOCKED",true);
			
			//Remove Ads
			PlayerPrefsX.SetBool("remove_ads",true);
		}
	}
}
