/*
 * Builds the finished ice cream from the choices stored in GameManager (flavor, candy, side order,
 * shape, topping). Start picks each sprite by appending the stored number to a base name, sets
 * positions from the shape, and pins the add-ons placed earlier under FinalSceneObject so they can
 * no longer be dragged. The Eat button attaches EatScript to the background, and AddMask stamps
 * copies of the depth mask over the ice cream. Facebook sharing runs as a callback chain:
 * CallFBInit, OnInitComplete, CallFBLogin, LoginCallback, the TakeScreenshot coroutine, FB.API and
 * then Callback. Both sharing and saving disable the buttons until they finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FSCMainScript : MonoBehaviour {
	
	GameObject masking;
	GameObject ShapeObject;
	GameObject CreamObject;
	GameObject ToppingObject;
	GameObject CandyObject;
	GameObject SideorderObject;
	GameObject BtnEat;
	GameObject BgObject;
	GameObject BtnHome;
	GameObject BtnReplay;
	GameObject BtnCapture;
	GameObject BtnFacebook;
	
	tk2dSprite _SShape;
	tk2dSprite _SCream;
	tk2dClippedSprite _SFlavor;
	tk2dSprite _STopping;
	tk2dSprite _SCandy;
	tk2dSprite _SSideorder;
	GameObject EatSound;
	Vector3 screenPoint;
	Vector3 offset;
	
	public tk2dSpriteCollectionData collection;
	public ArrayList addonsList;
	public string ApiQuery = String.Empty;
	
	// Use this for initialization
	void Start () {
		
		masking = GameObject.Find("DepthMask");
		GameManager.Instance.i_SceneNo = 7;
		GameManager.Instance.TapToEatText = GameObject.Find("TapToEat");
		ShapeObject = GameObject.Find("Shape");
		CreamObject = GameObject.Find("Cream");
		ToppingObject = GameObject.Find("Topping");
		CandyObject = GameObject.Find("Candy");
		SideorderObject = GameObject.Find("Sideorder");
		BtnEat = GameObject.Find("BtnEat");
		BtnHome = GameObject.Find("BtnHome");
		BtnReplay = GameObject.Find("BtnReplay");
		BtnCapture = GameObject.Find("BtnCapture");
		BtnFacebook = GameObject.Find("BtnFacebook");
		
		// The tap-to-eat hint stays hidden until EatButtonUp shows it.
		GameManager.Instance.TapToEatText.SetActive(false);
		
		_SShape = ShapeObject.GetComponent<tk2dSprite>();
		_SCream = CreamObject.GetComponent<tk2dSprite>();
		_STopping = ToppingObject.GetComponent<tk2dSprite>();
		_SSideorder = SideorderObject.GetComponent<tk2dSprite>();
		_SCandy = CandyObject.GetComponent<tk2dSprite>();
		
		//Flavor change
		Utils.setSpriteColor(_SCream, GameManager.Instance.i_SelectedFlavor - 1);
		
		//Candy change
		_SCandy.SetSprite(_SCandy.Collection.GetSpriteIdByName("Screen4_Large_Candy_" + GameManager.Instance.i_SelectedCandy));
		
		//SideOrder change
		_SSideorder.SetSprite(_SSideorder.Collection.GetSpriteIdByName("Screen4_Large_Side_Decor" + GameManager.Instance.i_SelectedSideorder));
		
		//Shape change
		_SShape.SetSprite(_SShape.Collection.GetSpriteIdByName("Screen3_Shape" + GameManager.Instance.i_SelectedShape));

		// Shapes 1 and 2 use the "Large2" topping set, the pouring cream sprite and higher cream
		// and topping positions. Every other shape uses the "Large" set, the "Scoop" sprite and
		// lower positions, and also moves the candy.
		if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
			_STopping.SetSprite(_STopping.Collection.GetSpriteIdByName("Screen4_Large2_Flavor" + GameManager.Instance.i_SelectedTopping));
		}else{
			_STopping.SetSprite(_STopping.Collection.GetSpriteIdByName("Screen4_Large_Flavor" + GameManager.Instance.i_SelectedTopping));
		}
		
		// Only shape 4 moves the shape sprite itself.
		if(GameManager.Instance.i_SelectedShape == 4){
	        _SShape.transform.position = new Vector3(-0.3010814f,-0.95f,0.0f);
		}
		
		if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
			_SCream.SetSprite(_SCream.Collection.GetSpriteIdByName("Ice_Cream_Pouring4"));
	        	_SCream.transform.position = new Vector3(-0.3010814f,0.6894447f,0.0f);
		}else{
			_SCream.SetSprite(_SCream.Collection.GetSpriteIdByName("Scoop"));
	        	_SCream.transform.position = new Vector3(-0.3010814f,-0.38f,0.0f);
	        	_SCandy.transform.position = new Vector3(-0.3468164f,-0.55f,0.0f);
		}
		
		if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
	        _STopping.transform.position = new Vector3(-0.35f,0.94f,0.0f);
		}else{
			_STopping.transform.position = new Vector3(-0.3017664f,-0.1984452f,0.0f);
		}
        
		// Each add-on from the decorating step loses its Drag and BoxCollider, so it can no longer
		// be moved or clicked, and is re-parented under FinalSceneObject.
		if(GameManager.Instance.addonList != null){
			for(int i=0;i<GameManager.Instance.addonList.Count;i++){
				Destroy(GameManager.Instance.addonList[i].GetComponent<Drag>());
				GameManager.Instance.addonList[i].transform.parent = GameObject.Find("FinalSceneObject").transform;
				Destroy(GameManager.Instance.addonList[i].GetComponent<BoxCollider>());
			}
		}
		
		// Ads run when the "remove_ads" flag reads true, which is also the value when the key is
		// missing.
		if(PlayerPrefsX.GetBool("remove_ads",true)){
			AdsController.ShowChartboostManually();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// On Android, Back destroys every add-on in GameManager's list, as destroyChilds does, and
		// then loads scene index 8.
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			if(GameManager.Instance.addonList != null){
				for(int i=0;i<GameManager.Instance.addonList.Count;i++){
					Destroy(GameManager.Instance.addonList[i]);
				}
			}
			Application.LoadLevel(8);
		}
	}
	
	public void BackButtonUp(){
		destroyChilds();
		Application.LoadLevel(8);
	}
	
	public void HomeButtonUp(){ 
		if(PlayerPrefsX.GetBool("remove_ads",true)){
			AdsHandler.Instance.HideAdmob();
		}
		Destroy(GameObject.Find("GamePlaySound"));
		destroyChilds();
		Application.LoadLevel(1);
	}
	
	public void FacebookButtonUp(){
		CallFBInit();
		AdsHandler.Instance.LogEventGoogleAnalytic("Facebook Share Btn Up");
	}
	
	public void ReplayButtonUp(){
		Destroy(GameObject.Find("GamePlaySound"));
		OnReplay();
		AdsHandler.Instance.LogEventGoogleAnalytic("Replay Btn Up");
	}

	public void OnReplay(){ 
		Application.LoadLevel(2);
		destroyChilds();
	}
	
	/// <summary>
	/// The Eat button hides itself, so it can't be pressed again to add a second EatScript to the
	/// background.
	/// </summary>
	public void EatButtonUp(){
		GameManager.Instance.TapToEatText.SetActive(true);

		BgObject = GameObject.Find("Bg");
		BgObject.AddComponent<EatScript>();

		BtnEat.SetActive(false);
	}
	
	public void CaptureButtonUp(){
		CaptureScreen();
		AdsHandler.Instance.LogEventGoogleAnalytic("Capture Btn Up");
	}
	
	public void destroyChilds(){
		if(GameManager.Instance.addonList != null){
			for(int i=0;i<GameManager.Instance.addonList.Count;i++){
				Destroy(GameManager.Instance.addonList[i]);
			}
		}
	}
	
	/// <summary>
	/// The mask prefab and sound are looked up again on each call. A copy is placed only inside the
	/// open box x in (-1.68, 2.17), y in (-2.92, 2.07). For example, (0, 0) places a mask and plays
	/// the sound, while (3, 0) does nothing.
	/// </summary>
	public void AddMask(float x, float y){
		masking = GameObject.Find("DepthMask");
		EatSound = GameObject.Find("EatSound");

		if(x > -1.681541f && x < 2.168656f && y < 2.073531f && y > -2.915457f){
			Instantiate(masking, new Vector3(x,y,0), Quaternion.identity);
			EatSound.audio.Play();
		}
	}
	
#region fbCaptureTake
	
	/// <summary>
	/// FB.Init calls OnInitComplete when it finishes, and that callback starts the login.
	/// </summary>
	private void CallFBInit(){
        FB.Init(OnInitComplete, OnHideUnity);
    }

    /// <summary>
    /// Buttons are disabled while login is pending, and LoginCallback re-enables them whether or
    /// not the login succeeds.
    /// </summary>
    private void OnInitComplete(){
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        CallFBLogin();
		disableButtons();
    }

    private void OnHideUnity(bool isGameShown){
        Debug.Log("Is game showing? " + isGameShown);
    }

    private void CallFBLogin(){
		FB.Login("email,publish_actions", LoginCallback);
    }
	
	private void LoginCallback(FBResult result){
        if (FB.IsLoggedIn){
			StartCoroutine(TakeScreenshot());
			AdsHandler.Instance.androidNative.Call("showWaitDialog");
			enableButtons();
        }else{
			enableButtons();
            Debug.Log("The use is not logged in properly **");
		}

        Debug.Log("LoginCallback****** Called****");
	}
	/// <summary>
	/// Waiting for end of frame lets ReadPixels copy the fully rendered screen. The whole screen is
	/// read into an RGB24 texture without mipmaps, encoded to PNG and posted as a photo with a
	/// message.
	/// </summary>
	private IEnumerator TakeScreenshot()
	{
		yield return new WaitForEndOfFrame();
		
		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		// Read screen contents into the texture
		tex.ReadPixels( new Rect(0f, 0f, width, height), 0, 0 );
		tex.Apply();
		
		byte[] screenshot = tex.EncodeToPNG();
		// Only the PNG bytes are needed after encoding, so the texture is destroyed at once.
		Destroy(tex);
		
		var wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", "Hey friends!! Look I have made yummy ice cream for myself. Do you want to learn how to make ice cream at home? Then hurry up download this game NOW and have fun while learning an easy to make ice cream recipe.. download NOW!!\nhttps://play.google.com/store/apps/details?id=com.example.icecream.maker");

		FB.API ("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
		
	}
	
	
	
	/// <summary>
	/// The wait dialog is hidden and the user is logged out before the result is checked. An error
	/// takes precedence over a text response, and only a text response shows the success toast.
	/// </summary>
	private void Callback(FBResult result) {
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.androidNative.Call("hideWaitDialog");
		CallFBLogout();
        if (!string.IsNullOrEmpty(result.Error)){
            Debug.Log("Error Response:\n" + result.Error);
		}
		else if (!string.IsNullOrEmpty(result.Text)){
            Debug.Log("Success Response:\n" + result.Text);
			AdsHandler.Instance.loadAndroidNative();
			AdsHandler.Instance.androidNative.Call("showToast","Photo posted successfully!");
		}else if (result.Texture != null){
            Debug.Log("Success Response: texture\n");
		}else{
            Debug.Log("Empty Response\n");
		}
    }
	
	private void CallFBLogout(){
        FB.Logout();
    }
	
	public void disableButtons(){
		BtnHome.SetActive(false);
		BtnReplay.SetActive(false);
		BtnCapture.SetActive(false);
		BtnFacebook.SetActive(false);
		BtnEat.SetActive(false);
	}
	
	/// <summary>
	/// Re-activates all five buttons, BtnEat included, whatever state each was in before.
	/// </summary>
	public void enableButtons(){
		BtnHome.SetActive(true);
		BtnReplay.SetActive(true);
		BtnCapture.SetActive(true);
		BtnFacebook.SetActive(true);
		BtnEat.SetActive(true);
	}

#endregion
	
#region screenshotCapture
	
	/// <summary>
	/// On mobile, Application.CaptureScreenshot writes the file name relative to
	/// persistentDataPath, and the buttons stay disabled until screenShotCapture re-enables them.
	/// </summary>
	public void CaptureScreen(){
		AdsHandler.Instance.androidNative.Call("showProgressDialog");
		disableButtons();
		Application.CaptureScreenshot("screenshot.png");	
		Debug.Log("Application Data-->" + Application.persistentDataPath);
	}
	
	/// <summary>
	/// No method in this class calls this one. It passes persistentDataPath to the native savePhoto
	/// call and ignores its message argument.
	/// </summary>
	public void screenShotCapture(string message){
		Debug.Log("SCREENSHOT CAPTURED");
		AdsHandler.Instance.androidNative.Call("savePhoto",Application.persistentDataPath);
		enableButtons();
		AdsHandler.Instance.androidNative.Call("showToast","Wallpaper personalized successfully !");
	}
#endregion
}
