/*
 * Runs the filling step: it shows the cone chosen earlier and pulses the On button. Pressing that
 * button starts the pouring and cream animations, tinting both every frame to the selected flavor.
 * When the cream animation completes, the pour is hidden and the Next button appears.
 */
using UnityEngine;

public class FillingScene : MonoBehaviour {

	GameObject BtnOn;
	GameObject AnimIceCream;
	GameObject AnimPouring;
	GameObject SelectedCon;
	
	tk2dSpriteAnimator _SAnimCream;
	tk2dSpriteAnimator _SAnimPouring;
	tk2dSprite _SSelectedCon;
	
	bool enableAnimationColor;

	// Use this for initialization
	void Start () {
		
		enableAnimationColor = false;
		GameManager.Instance.NextButtonFillingScene = GameObject.Find("Next");
		
		BtnOn = GameObject.Find("BtnOn");
		AnimIceCream = GameObject.Find("AnimCream");
		AnimPouring = GameObject.Find("AnimPouring");
		SelectedCon = GameObject.Find("Con");
		
		_SAnimCream = AnimIceCream.GetComponent<tk2dSpriteAnimator>();
		_SAnimPouring = AnimPouring.GetComponent<tk2dSpriteAnimator>();
		_SSelectedCon = SelectedCon.GetComponent<tk2dSprite>();
				
		_SSelectedCon.SetSprite(_SSelectedCon.Collection.GetSpriteIdByName("Screen3_Shape" + GameManager.Instance.i_SelectedShape));
		
		AnimIceCream.SetActive(false);
		AnimPouring.SetActive(false);
		GameManager.Instance.NextButtonFillingScene.SetActive(false);
		
		// The On button keeps pulsing until ButtonOnUp stops its iTween.
		Utils.ZoomInOutModifier(BtnOn,0.5f,1.1f,1.1f,0.0f);
		
		if(PlayerPrefsX.GetBool("remove_ads",true)){
			AdsController.showLeadboltAlertManually();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{ Application.LoadLevel(5); }
		// The tint is applied again on every frame for as long as the animations run.
		if(enableAnimationColor)
		{
			setSpriteColor(_SAnimPouring, GameManager.Instance.i_SelectedFlavor - 1);
			setSpriteColor(_SAnimCream, GameManager.Instance.i_SelectedFlavor - 1);
		}
	}
	
	public void ButtonOnUp()
	{
		// Removing the tk2dButton means the button can't start the animations a second time.
		Destroy(BtnOn.GetComponent<tk2dButton>());
        iTween.Stop(BtnOn);
		
		enableAnimationColor = true;
		AnimPouring.SetActive(true);
		_SAnimPouring.Play();
		
		AnimIceCream.SetActive(true);
		_SAnimCream.Play();
		
		// Assigning with = replaces any handler already set on AnimationCompleted.
		_SAnimCream.AnimationCompleted = OnAnimationComplete;
	}
	
	private void OnAnimationComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		AnimPouring.SetActive(false);
		enableAnimationColor = false;
		GameManager.Instance.NextButtonFillingScene.SetActive(true);
	}
	
	/// <summary>
	/// Maps a flavor index from 0 to 14 to an RGB triple in 0–255. Any other index leaves the color
	/// unchanged.
	/// </summary>
	public static void setSpriteColor(tk2dSpriteAnimator sprite, int colorNum){
		
		if(colorNum == 0){
			changeSpriteColor(sprite,238,150,37);
		}else if(colorNum == 1){
			changeSpriteColor(sprite,125,143,57);
		}else if(colorNum == 2){
			changeSpriteColor(sprite,98,36,71);
		}else if(colorNum == 3){
			changeSpriteColor(sprite,189,0,6);
		}else if(colorNum == 4){
			changeSpriteColor(sprite,212,41,35);
		}else if(colorNum == 5){
			changeSpriteColor(sprite,174,0,0);
		}else if(colorNum == 6){
			changeSpriteColor(sprite,172,208,86);
		}else if(colorNum == 7){
			changeSpriteColor(sprite,125,187,70);
		}else if(colorNum == 8){
			changeSpriteColor(sprite,251,230,181);
		}else if(colorNum == 9){
			changeSpriteColor(sprite,227,55,36);
		}else if(colorNum == 10){
			changeSpriteColor(sprite,235,170,45);
		}else if(colorNum == 11){
			changeSpriteColor(sprite,252,149,31);
		}else if(colorNum == 12){
			changeSpriteColor(sprite,149,37,46);
		}else if(colorNum == 13){
			changeSpriteColor(sprite,255,244,134);
		}else if(colorNum == 14){
			changeSpriteColor(sprite,140,48,53);
		}
		
	}
	
	/// <summary>
	/// Converts 0–255 values to Unity's 0–1 range, so 238 becomes about 0.933. Alpha defaults to 1.
	/// </summary>
	public static void changeSpriteColor(tk2dSpriteAnimator sprite, float rValue , float gValue, float bValue){
		float red, green, blue;
		
		red = rValue / 255;
		green = gValue / 255;
		blue = bValue / 255;
		
		sprite.Sprite.color = new Color(red, green, blue);
	}
	
	public void BackButtonUp(){
		Application.LoadLevel(5);
	}
	
	public void NextButtonUp(){
		Application.LoadLevel(8);
	}
}
