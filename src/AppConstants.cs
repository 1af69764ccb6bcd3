/*
 * Holds the game's shared string constants: dialog item names, a license key slot, two setting
 * names, share text, in-app product ids, analytics event names, per-item lock keys for five item
 * categories, and a remove-ads name. Every member is a const string, so callers read them through
 * the class name and need no instance or scene object. Values must be copied exactly when used
 * elsewhere. C# string equality is ordinal and case-sensitive, so a key spelled with different
 * casing or spacing will not match.
 */
using UnityEngine;

/// <summary>
/// It derives from MonoBehaviour but has no fields, methods or Unity callbacks, so the constants
/// work whether or not the script is attached to a GameObject.
/// </summary>
public class AppConstants : MonoBehaviour {

	//This key is generated and provided by Google. Never save this in plain text.


	//const declaration
	public const string DIALOG_ITEM_FLAVOR = "flavor";
	/// <summary>
	/// The candy, sideorder, addon and topping values match the literals that
	/// ToppingFirstMainScript writes into s_DialogObjectName and later tests with Equals. Keep both
	/// sides identical if either one changes.
	/// </summary>
	public const string DIALOG_ITEM_ADDON = "addon";
	public const string DIALOG_ITEM_CANDY = "candy";
	public const string DIALOG_ITEM_SIDEORDER = "sideorder";
	public const string DIALOG_ITEM_TOPPING = "topping";
	public const string DIALOG_ITEM_VEGETABLE = "vegetable";
	public const string DIALOG_ITEM_SAUCE = "sauce";
	public const string DIALOG_ITEM_ = "sauce";
	public const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
    /// <summary>
    /// These two names are camelCase, unlike the upper-case lock keys below, so any lookup by them
    /// must use this exact casing.
    /// </summary>
    public const string RATING_DIALOG = "ratingDialog";
    public const string IS_FIRST_TIME = "isFirstTime";

    //String which posted in facebook
    public const string FACEBOOK_TEXT = "Hey friends!! Look I have made yummy ice cream for myself. Do you want to learn how to make ice cream at home? Then hurry up download this game NOW and have fun while learning an easy to make ice cream recipe.. download NOW!!\nhttps://play.google.com/store/apps/details?id=com.zalvozo.icecream.maker";
	
	//APP STATE(Free or Paid)
	//Replace respective items with Id given in the In-App Billing
	public const string STORE_UNLOCK_ALL = "icm_unlock_all";
	/// <summary>
	/// Each category that has lock keys below (flavor, addon, sideorder, topping, candy) has its
	/// own product id here, next to the unlock-all id and the remove-ads id.
	/// </summary>
	public const string STORE_UNLOCK_FLAVOR = "icm_unlock_flavor";
	public const string STORE_UNLOCK_ADDON = "icm_unlock_addon";
	public const string STORE_UNLOCK_SIDEORDER = "icm_unlock_sideorder";
	public const string STORE_UNLOCK_TOPPING = "icm_unlock_topping";
	public const string STORE_UNLOCK_CANDY = "icm_unlock_candy";
	/// <summary>
	/// This product id is a different string from REMOVE_ADS at the end of the class, so the two
	/// cannot be swapped for each other.
	/// </summary>
	public const string STORE_UNLOCK_REMOVE_ADS = "icm_remove_ads";
	
	//FLURRY EVENT
	public const string FLURRY_STORE = "Store";
	/// <summary>
	/// The unlock event names pair one-to-one with the STORE_UNLOCK ids above, except remove-ads,
	/// which has no event name here.
	/// </summary>
	public const string FLURRY_UNLOCK_ALL="All Unlock";
	public const string FLURRY_UNLOCK_ADDON="Addon Unlock";
	public const string FLURRY_UNLOCK_TOPPING="Topping Unlock";
	public const string FLURRY_UNLOCK_CANDY="Candy Unlock";
	public const string FLURRY_UNLOCK_FLAVOR="Flavor Unlock";
	public const string FLURRY_UNLOCK_SIDEORDER="Sideorder Unlock";

	/// <summary>
	/// Casing is not uniform in these names (facebook, home, pallete are lower-case), so copy
	/// values rather than retyping them.
	/// </summary>
	public const string FLURRY_MOREFUN="MoreFun";
	public const string FLURRY_CAPTURE="Capture";
	public const string FLURRY_REPLAY="Replay";
	public const string FLURRY_FACEBOOK="facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE="Zalvozo Page Like";
	public const string FLURRY_HOME="home";
	public const string FLURRY_PALLETE="pallete";
	public const string FLURRY_RESET="Reset";
	
	//FLURRY EVENT END
	
	//ADDON STATUS
	public const string CHECK_ADDON_UNLOCK_STATE = "ADDON_";
	/// <summary>
	/// Each key is CHECK_ADDON_UNLOCK_STATE, then an index from 1 to 15, then "_LOCKED". For
	/// example, "ADDON_" + 7 + "_LOCKED" gives ADDON_7_LOCKED.
	/// </summary>
	public const string ADDON_1_LOCKED = "ADDON_1_LOCKED";
	public const string ADDON_2_LOCKED = "ADDON_2_LOCKED";
	public const string ADDON_3_LOCKED = "ADDON_3_LOCKED";
	public const string ADDON_4_LOCKED = "ADDON_4_LOCKED";
	public const string ADDON_5_LOCKED = "ADDON_5_LOCKED";
	public const string ADDON_6_LOCKED = "ADDON_6_LOCKED";
	public const string ADDON_7_LOCKED = "ADDON_7_LOCKED";
	public const string ADDON_8_LOCKED = "ADDON_8_LOCKED";
	public const string ADDON_9_LOCKED = "ADDON_9_LOCKED";
	public const string ADDON_10_LOCKED = "ADDON_10_LOCKED";
	public const string ADDON_11_LOCKED = "ADDON_11_LOCKED";
	public const string ADDON_12_LOCKED = "ADDON_12_LOCKED";
	public const string ADDON_13_LOCKED = "ADDON_13_LOCKED";
	public const string ADDON_14_LOCKED = "ADDON_14_LOCKED";
	public const string ADDON_15_LOCKED = "ADDON_15_LOCKED";
	
	//CANDY STATUS
	public const string CHECK_CANDY_UNLOCK_STATE = "CANDY_";
	/// <summary>
	/// Same pattern with the CANDY_ prefix: "CANDY_" + 12 + "_LOCKED" gives CANDY_12_LOCKED.
	/// </summary>
	public const string CANDY_1_LOCKED = "CANDY_1_LOCKED";
	public const string CANDY_2_LOCKED = "CANDY_2_LOCKED";
	public const string CANDY_3_LOCKED = "CANDY_3_LOCKED";
	public const string CANDY_4_LOCKED = "CANDY_4_LOCKED";
	public const string CANDY_5_LOCKED = "CANDY_5_LOCKED";
	public const string CANDY_6_LOCKED = "CANDY_6_LOCKED";
	public const string CANDY_7_LOCKED = "CANDY_7_LOCKED";
	public const string CANDY_8_LOCKED = "CANDY_8_LOCKED";
	public const string CANDY_9_LOCKED = "CANDY_9_LOCKED";
	public const string CANDY_10_LOCKED = "CANDY_10_LOCKED";
	public const string CANDY_11_LOCKED = "CANDY_11_LOCKED";
	public const string CANDY_12_LOCKED = "CANDY_12_LOCKED";
	public const string CANDY_13_LOCKED = "CANDY_13_LOCKED";
	public const string CANDY_14_LOCKED = "CANDY_14_LOCKED";
	public const string CANDY_15_LOCKED = "CANDY_15_LOCKED";
	
	//SIDEORDER STATUS
	public const string CHECK_SIDEORDER_UNLOCK_STATE = "SIDEORDER_";
	/// <summary>
	/// Same pattern with the SIDEORDER_ prefix, indices 1 to 15.
	/// </summary>
	public const string SIDEORDER_1_LOCKED = "SIDEORDER_1_LOCKED";
	public const string SIDEORDER_2_LOCKED = "SIDEORDER_2_LOCKED";
	public const string SIDEORDER_3_LOCKED= "SIDEORDER_3_LOCKED";
	public const string SIDEORDER_4_LOCKED = "SIDEORDER_4_LOCKED";
	public const string SIDEORDER_5_LOCKED = "SIDEORDER_5_LOCKED";
	public const string SIDEORDER_6_LOCKED = "SIDEORDER_6_LOCKED";
	public const string SIDEORDER_7_LOCKED = "SIDEORDER_7_LOCKED";
	public const string SIDEORDER_8_LOCKED = "SIDEORDER_8_LOCKED";
	public const string SIDEORDER_9_LOCKED = "SIDEORDER_9_LOCKED";
	public const string SIDEORDER_10_LOCKED = "SIDEORDER_10_LOCKED";
	public const string SIDEORDER_11_LOCKED= "SIDEORDER_11_LOCKED";
	public const string SIDEORDER_12_LOCKED = "SIDEORDER_12_LOCKED";
	public const string SIDEORDER_13_LOCKED = "SIDEORDER_13_LOCKED";
	public const string SIDEORDER_14_LOCKED = "SIDEORDER_14_LOCKED";
	public const string SIDEORDER_15_LOCKED = "SIDEORDER_15_LOCKED";
	
	//TOPPING STATUS
	public const string CHECK_TOPPING_UNLOCK_STATE = "TOPPING_";
	/// <summary>
	/// Same pattern with the TOPPING_ prefix, indices 1 to 15.
	/// </summary>
	public const string TOPPING_1_LOCKED = "TOPPING_1_LOCKED";
	public const string TOPPING_2_LOCKED = "TOPPING_2_LOCKED";
	public const string TOPPING_3_LOCKED= "TOPPING_3_LOCKED";
	public const string TOPPING_4_LOCKED = "TOPPING_4_LOCKED";
	public const string TOPPING_5_LOCKED = "TOPPING_5_LOCKED";
	public const string TOPPING_6_LOCKED = "TOPPING_6_LOCKED";
	public const string TOPPING_7_LOCKED = "TOPPING_7_LOCKED";
	public const string TOPPING_8_LOCKED = "TOPPING_8_LOCKED";
	public const string TOPPING_9_LOCKED = "TOPPING_9_LOCKED";
	public const string TOPPING_10_LOCKED = "TOPPING_10_LOCKED";
	public const string TOPPING_11_LOCKED= "TOPPING_11_LOCKED";
	public const string TOPPING_12_LOCKED = "TOPPING_12_LOCKED";
	public const string TOPPING_13_LOCKED = "TOPPING_13_LOCKED";
	public const string TOPPING_14_LOCKED = "TOPPING_14_LOCKED";
	public const string TOPPING_15_LOCKED = "TOPPING_15_LOCKED";
	
	//FLAVOR STATUS
	public const string CHECK_FLAVOR_UNLOCK_STATE = "FLAVOR_";
	/// <summary>
	/// Same pattern with the FLAVOR_ prefix, indices 1 to 15.
	/// </summary>
	public const string FLAVOR_1_LOCKED = "FLAVOR_1_LOCKED";
	public const string FLAVOR_2_LOCKED = "FLAVOR_2_LOCKED";
	public const string FLAVOR_3_LOCKED= "FLAVOR_3_LOCKED";
	public const string FLAVOR_4_LOCKED = "FLAVOR_4_LOCKED";
	public const string FLAVOR_5_LOCKED = "FLAVOR_5_LOCKED";
	public const string FLAVOR_6_LOCKED = "FLAVOR_6_LOCKED";
	public const string FLAVOR_7_LOCKED = "FLAVOR_7_LOCKED";
	public const string FLAVOR_8_LOCKED = "FLAVOR_8_LOCKED";
	public const string FLAVOR_9_LOCKED = "FLAVOR_9_LOCKED";
	public const string FLAVOR_10_LOCKED = "FLAVOR_10_LOCKED";
	public const string FLAVOR_11_LOCKED= "FLAVOR_11_LOCKED";
	public const string FLAVOR_12_LOCKED = "FLAVOR_12_LOCKED";
	public const string FLAVOR_13_LOCKED = "FLAVOR_13_LOCKED";
	public const string FLAVOR_14_LOCKED = "FLAVOR_14_LOCKED";
	public const string FLAVOR_15_LOCKED = "FLAVOR_15_LOCKED";
	
	//OTHER STAUS CHECK
	
	public const string REMOVE_ADS = "remove_ads";
}
