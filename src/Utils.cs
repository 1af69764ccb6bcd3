/*
 * Static helpers shared by the game: mapping values laid out for a 480 by 800 screen onto the real
 * screen size, a back-key check, a looping iTween scale pulse, tinting tk2dSprite objects from a
 * numbered palette, and unlocking saved items. The unlock methods write false to the same
 * PlayerPrefsX keys that LockInApps sets to true on first run, items 10 to 15 of each category, so
 * both sides must use identical key strings.
 */
using UnityEngine;

public class Utils
{
	//retrieve Width and Height proportionally according to screen resolution
	public static float getX(float valX)
	{
		// The percent step cancels out, so the result is valX * Screen.width / 480. Example: 240
		// on a 1080-wide screen gives 0.5 * 1080 = 540.
		float persentVal = (valX/480.0f)*100;
		return ((persentVal/100) * Screen.width );
    }

    public static float  getY(float valY)
    {
		 // Same mapping against an 800-tall layout: 400 on a 1920-tall screen gives 0.5 * 1920 =
		 // 960.
		 float persentVal = (valY/800.0f)*100;
		 return ((persentVal/100) * Screen.height );
    }


    //method to detect Android device back button
	public bool isBackKeyPressed()
    {
		// True only on the frame the Escape key goes down, which is how Unity reports the Android
		// back button, so it must be polled every frame.
		return Input.GetKeyDown( KeyCode.Escape );
    }


    ////////////////////////////////////////////SCALE//////////////////////////////////////////////////

    public static float percX( float valX )
    {
        // Computes exactly what getX does, and percY matches getY.
        float persentVal = (valX / 480.0f) * 100;
        return ((persentVal / 100) * Screen.width);
    }

    public static float percY(float valY)
    {
        float persentVal = (valY / 800.0f) * 100;
        return ((persentVal / 100) * Screen.height);
    }

    public static void ZoomInOutModifier(GameObject pGameObject, float pTime,float pScaleValueX,float pScaleValueY,float pScaleValueZ)
    {
        // Scales to the given x, y and z over pTime seconds and, with pingPong, back again,
        // repeating until the tween is stopped. The result is a pulsing zoom.
        iTween.ScaleTo(pGameObject,
                                                             iTween.Hash
                                                             (
                                                                 "x",pScaleValueX,
                                                                 "y",pScaleValueY,
                                                                 "z",pScaleValueZ,
                                                                 "time", pTime,
                                                                 "loopType", iTween.LoopType.pingPong
                                                             ));
    }

    ///////////////////////////////////////////////SCALE END////////////////////////////////////////////

	
	public static void setSpriteColor(tk2dSprite sprite,int colorNum)
	{
		// Each index from 0 to 14 picks one RGB triple on the 0 to 255 scale; any other index
		// leaves the sprite's color unchanged.
		if(colorNum == 0)
			changeSpriteColor(sprite,238,150,37);//Orange
		else if(colorNum == 1)
			changeSpriteColor(sprite,125,143,57);//Green
		else if(colorNum == 2)
			changeSpriteColor(sprite,98,36,71);//Purple
		else if(colorNum == 3)
			changeSpriteColor(sprite,189,0,6);//Red violet
		else if(colorNum == 4)
			changeSpriteColor(sprite,212,41,35);//Red
		else if(colorNum == 5)
			changeSpriteColor(sprite,174,0,0);//Dark Red
		else if(colorNum == 6)
			changeSpriteColor(sprite,172,208,86);//Yellow Green
		else if(colorNum == 7)
			changeSpriteColor(sprite,125,187,70);//Leaf Green
		else if(colorNum == 8)
			changeSpriteColor(sprite,251,230,181);//Vanilla Color
		else if(colorNum == 9)
			changeSpriteColor(sprite,227,55,36);//Popcicle Color
		else if(colorNum == 10)
			changeSpriteColor(sprite,235,170,45);//Mango Color
		else if(colorNum == 11)
			changeSpriteColor(sprite,252,149,31);//Orange Color
		else if(colorNum == 12)
			changeSpriteColor(sprite,149,37,46);//Strawberry Color
		else if(colorNum == 13)
			changeSpriteColor(sprite,255,244,134);
		else if(colorNum == 14)
			changeSpriteColor(sprite,140,48,53);
    }
	
	
	
	public static void changeSpriteColor(tk2dSprite sprite,float rValue,float gValue,float bValue)
	{
		// Converts 0 to 255 channels to the 0 to 1 range that Color expects; for example, 238
		// becomes about 0.933. The three-argument Color constructor sets alpha to 1.
		float newRValue 	= rValue/255;
		float newGValue 	= gValue/255;
		float newBValue 	= bValue/255;
		
		
		sprite.color =  new Color (newRValue, newGValue, newBValue);
		
	}

	public static void unlockFlavor()
	{
		// Unlocks only items 10 to 15, since items 1 to 9 are already unlocked on first run.
		PlayerPrefsX.SetBool("FLAVOR_10_LOCKED",false);
		PlayerPrefsX.SetBool("FLAVOR_11_LOCKED",false);
		PlayerPrefsX.SetBool("FLAVOR_12_LOCKED",false);
		PlayerPrefsX.SetBool("FLAVOR_13_LOCKED",false);
		PlayerPrefsX.SetBool("FLAVOR_14_LOCKED",false);
		PlayerPrefsX.SetBool("FLAVOR_15_LOCKED",false);
	}
	
	public static void unlockCandy()
	{
		PlayerPrefsX.SetBool("CANDY_10_LOCKED",false);
		PlayerPrefsX.SetBool("CANDY_11_LOCKED",false);
		PlayerPrefsX.SetBool("CANDY_12_LOCKED",false);
		PlayerPrefsX.SetBool("CANDY_13_LOCKED",false);
		PlayerPrefsX.SetBool("CANDY_14_LOCKED",false);
		PlayerPrefsX.SetBool("CANDY_15_LOCKED",false);
	}
	
	public static void unlockAddon()
	{
		PlayerPrefsX.SetBool("ADDON_10_LOCKED",false);
		PlayerPrefsX.SetBool("ADDON_11_LOCKED",false);
		PlayerPrefsX.SetBool("ADDON_12_LOCKED",false);
		PlayerPrefsX.SetBool("ADDON_13_LOCKED",false);
		PlayerPrefsX.SetBool("ADDON_14_LOCKED",false);
		PlayerPrefsX.SetBool("ADDON_15_LOCKED",false);
	}
	
	public static void unlockSideorder()
	{
		PlayerPrefsX.SetBool("SIDEORDER_10_LOCKED",false);
		PlayerPrefsX.SetBool("SIDEORDER_11_LOCKED",false);
		PlayerPrefsX.SetBool("SIDEORDER_12_LOCKED",false);
		PlayerPrefsX.SetBool("SIDEORDER_13_LOCKED",false);
		PlayerPrefsX.SetBool("SIDEORDER_14_LOCKED",false);
		PlayerPrefsX.SetBool("SIDEORDER_15_LOCKED",false);
	}
	
	public static void unlockTopping()
	{
		PlayerPrefsX.SetBool("TOPPING_10_LOCKED",false);
		PlayerPrefsX.SetBool("TOPPING_11_LOCKED",false);
		PlayerPrefsX.SetBool("TOPPING_12_LOCKED",false);
		PlayerPrefsX.SetBool("TOPPING_13_LOCKED",false);
		PlayerPrefsX.SetBool("TOPPING_14_LOCKED",false);
		PlayerPrefsX.SetBool("TOPPING_15_LOCKED",false);
	}
	
	public static void unlockRemoveAds()
	{
		// Writes false to remove_ads, the key that LockInApps sets to true on first run.
		PlayerPrefsX.SetBool("remove_ads",false);
	}
	
	public static void unlockAll()
	{
		// Unlocks items in all five categories but leaves remove_ads as it is.
		Utils.unlockTopping();
		Utils.unlockAddon();
		Utils.unlockFlavor();
		Utils.unlockCandy();
		Utils.unlockSideorder();
	}
	
}
