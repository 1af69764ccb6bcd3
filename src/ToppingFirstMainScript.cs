/*
 * Runs the decoration screen where the player picks a candy, topping and side order and may add
 * any number of draggable add-ons. Start either re-shows add-ons kept from an earlier visit when
 * returning from the store, or resets the selections; it then finds the scene objects and sets
 * sprites and positions from the shape and flavor already in GameManager. Category buttons record
 * a dialog name in GameManager and hide the controls. addSelectedItem then applies the chosen
 * index and reveals Next once the three required picks exist. Back destroys the add-ons and loads
 * one of two scenes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToppingFirstMainScript : MonoBehaviour {

	GameObject BtnCandy;
	GameObject BtnSideorder;
	GameObject BtnAddon;
	GameObject BtnTopping;
	GameObject BtnNext;
	GameObject BtnBack;
	GameObject Shape;
	GameObject Cream;
	GameObject ToppingObject;
	GameObject CandyObject;
	GameObject SideorderObject;
	GameObject Click;
	
    tk2dSprite _SShape;
    tk2dSprite _STopping;
    tk2dSprite _SCandy;
    tk2dSprite _SSideorder;
    tk2dSprite _SCream;
    tk2dSprite _SNext;
    /// <summary>
    /// Index of the next add-on slot in GameManager.addonList. It must equal the list's Count,
    /// because addSelectedItem adds an item and then reads it back at this index.
    /// </summary>
    int i_addonItemCounter;

	// Use this for initialization
	void Start () {

        i_addonItemCounter = 0;

		// Returning from the store keeps the earlier picks and the add-on objects, which survive
		// scene loads. They are re-activated and the counter resumes at the list length: three
		// kept add-ons give counter 3, so the next one lands at index 3.
		if(GameManager.Instance.backFromStore){
			GameManager.Instance.backFromStore = false;
			if(GameManager.Instance.addonList != null){
			for(int i=0;i<GameManager.Instance.addonList.Count;i++){

				GameManager.Instance.addonList[i].SetActive(true);			

			}
			i_addonItemCounter = GameManager.Instance.addonList.Count;
		  }
		}else{
        //set selection variables in gamemanager
		GameManager.Instance.i_SelectedCandy = 0;
		GameManager.Instance.i_SelectedTopping = 0;
		GameManager.Instance.i_SelectedSideorder = 0;
		GameManager.Instance.b_isSiderorderSelected = false;
		GameManager.Instance.b_isToppingSelected  = false;
		GameManager.Instance.b_isCandySelected = false;
		GameManager.Instance.addonList = new List<GameObject>();
		}

        GameManager.Instance.i_SceneNo = 8;

		Shape = GameObject.Find("Shape");
		ToppingObject = GameObject.Find("Topping");
		CandyObject = GameObject.Find("Candy");
		SideorderObject = GameObject.Find("Sideorder");
		BtnCandy  = GameObject.Find("BtnCandy");
		Cream = GameObject.Find("Cream");
        BtnSideorder = GameObject.Find("BtnSideOrder");
        BtnAddon = GameObject.Find("BtnAddon");
        BtnTopping = GameObject.Find("BtnTopping");
        BtnNext = GameObject.Find("Next");
        BtnBack = GameObject.Find("Back");

        _SCream = Cream.GetComponent<tk2dSprite>();
        _SShape = Shape.GetComponent<tk2dSprite>();
        _STopping = ToppingObject.GetComponent<tk2dSprite>();
        _SCandy = CandyObject.GetComponent<tk2dSprite>();
        _SSideorder = SideorderObject.GetComponent<tk2dSprite>();
        _SNext = BtnNext.GetComponent<tk2dSprite>();

		// Sprite names are built by appending the index: candy 3 gives Screen4_Large_Candy_3. Only
		// the candy name has an underscore before the number, so sprite names in the collections
		// must follow each exact pattern.
		_SCandy.SetSprite(_SCandy.Collection.GetSpriteIdByName("Screen4_Large_Candy_"+GameManager.Instance.i_SelectedCandy));
		// Shapes 1 and 2 use the Large2 topping art and the poured-cream sprite placed higher.
		// Every other shape uses the scoop sprite, with cream, candy and topping placed lower.
		if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
			_STopping.SetSprite(_STopping.Collection.GetSpriteIdByName("Screen4_Large2_Flavor"+GameManager.Instance.i_SelectedTopping));
		}else{
		_STopping.SetSprite(_STopping.Collection.GetSpriteIdByName("Screen4_Large_Flavor"+GameManager.Instance.i_SelectedTopping));
		}
		_SSideorder.SetSprite(_SSideorder.Collection.GetSpriteIdByName("Screen4_Large_Side_Decor"+GameManager.Instance.i_SelectedSideorder));
		// This x is past the right edge of the 480-wide screen, so Next starts out of view;
		// DisableButtons and addSelectedItem move it to other spots instead of deactivating it.
		_SNext.transform.position = new Vector3(3.215571f,0.05450201f,0);
		// The flavor number is shifted down by one, so flavor 1 is passed as 0.
		Utils.setSpriteColor(_SCream,GameManager.Instance.i_SelectedFlavor -1);
		_SShape.SetSprite(_SShape.Collection.GetSpriteIdByName("Screen3_Shape"+GameManager.Instance.i_SelectedShape));
		// Only shape 4 gets a new Shape position; other shapes keep their scene placement.
		if(GameManager.Instance.i_SelectedShape == 4){
			 Shape.transform.position = new Vector3(-0.3010814f,-0.95f,0);
		}
		if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
			_SCream.SetSprite(_SCream.Collection.GetSpriteIdByName("Ice_Cream_Pouring4"));
			_SCream.transform.position = new Vector3(-0.3010814f,0.6894447f,0);
		}else{
			_SCream.SetSprite(_SCream.Collection.GetSpriteIdByName("Scoop"));
			_SCream.transform.position = new Vector3(-0.3010814f,-0.38f,0);
			_SCandy.transform.position = new Vector3(-0.3468164f,-0.55f,0);
		}
		if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
			_STopping.transform.position = new Vector3(-0.35f,0.94f,0);
		}else{
			_STopping.transform.position = new Vector3(-0.3017664f,-0.1984452f,0);
		}

    }
	
	// Update is called once per frame
	void Update () {

		// On Android the hardware back key takes the same path as the on-screen Back button,
		// including destroying the add-ons.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) {


            ButtonBack();
		} 

    }

    /// <summary>
    /// Destroys each add-on object but leaves the list in place. Start replaces the list unless the
    /// screen is entered back from the store.
    /// </summary>
    public void destroyChilds()
    {
        if (GameManager.Instance.addonList != null)
        {
            for (int i = 0; i < GameManager.Instance.addonList.Count; i++)
            {

                Destroy(GameManager.Instance.addonList[i]);
            }
        }
    }
	
	void CandyBtnUp() {
		GameManager.Instance.b_IsDialogClicked = true;
        // addSelectedItem branches on this same literal, so the two spellings must match. The same
        // holds for the other three buttons.
        GameManager.Instance.s_DialogObjectName = "candy";

        //disable button click untill the selection process is over
        DisableButtons();
	}
	
	void SideorderBtnUp() {
		GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "sideorder";

        //disable button click untill the selection process is over
        DisableButtons();
	}
	void AddonBtnUp() {
		GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "addon";

        //disable button click untill the selection process is over
        DisableButtons();
	}
	void ToppingBtnUp() {
        GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "topping";

        //disable button click untill the selection process is over
        DisableButtons();
	}
	
	/// <summary>
	/// Next keeps its off-screen x but drops to the y of the button row, so addSelectedItem only
	/// needs a new x to reveal it.
	/// </summary>
	void DisableButtons(){
		BtnCandy.SetActive(false);
        BtnAddon.SetActive(false);
		BtnSideorder.SetActive(false);
		BtnTopping.SetActive(false);
        _SNext.transform.position = new Vector3(3.215571f, -2.88225f, 0);
		BtnBack.SetActive(false);
	}
	
	/// <summary>
	/// Applies the pick to whichever category s_DialogObjectName names. An unrecognised name
	/// changes nothing, but the completion check below still runs.
	/// </summary>
	public void addSelectedItem(int pItemNumber) {

        //add selected item in gamemanager
        if (GameManager.Instance.s_DialogObjectName.Equals("candy"))
        {
            GameManager.Instance.i_SelectedCandy = pItemNumber;
			GameManager.Instance.b_isCandySelected = true;
            GameObject candyObj  = GameObject.Find("Candy");
            _SCandy = candyObj.GetComponent<tk2dSprite>();
            if (_SCandy != null)
            {
                // The raw index set here is overridden by the SetSprite name lookup on the next
                // line, so the visible sprite comes from the name.
                _SCandy.spriteId = GameManager.Instance.i_SelectedCandy;

            }
			_SCandy.SetSprite(_SCandy.Collection.GetSpriteIdByName("Screen4_Large_Candy_"+GameManager.Instance.i_SelectedCandy));
        }
        else if (GameManager.Instance.s_DialogObjectName.Equals("sideorder"))
        {
            GameManager.Instance.i_SelectedSideorder = pItemNumber;
			GameManager.Instance.b_isSiderorderSelected = true;

            GameObject sideorderObj = GameObject.Find("Sideorder");
            _SSideorder = sideorderObj.GetComponent<tk2dSprite>();
            if (_SSideorder != null)
            {
                _SSideorder.SetSprite(_SSideorder.Collection.GetSpriteIdByName("Screen4_Large_Side_Decor"+GameManager.Instance.i_SelectedSideorder));

            }
        }
        else if(GameManager.Instance.s_DialogObjectName.Equals("topping")){

            GameManager.Instance.i_SelectedTopping = pItemNumber;
			GameManager.Instance.b_isToppingSelected = true;
            GameObject toppingObj = GameObject.Find("Topping");
            _STopping = toppingObj.GetComponent<tk2dSprite>();
            if (_STopping != null)
            {
				if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
					_STopping.SetSprite(_STopping.Collection.GetSpriteIdByName("Screen4_Large2_Flavor"+GameManager.Instance.i_SelectedTopping));
				}else{
				_STopping.SetSprite(_STopping.Collection.GetSpriteIdByName("Screen4_Large_Flavor"+GameManager.Instance.i_SelectedTopping));
				}

            }
        }else if (GameManager.Instance.s_DialogObjectName.Equals("addon"))
        {
            GameManager.Instance.i_SelectedAddon = pItemNumber;
			GameManager.Instance.b_isAddonSelected = true;
			// Each add-on pick creates a new object that survives scene loads. It gets a sprite
			// from the AddonCollection resource, draws at sorting order 10, and starts at the
			// world origin. Adding Drag also adds the BoxCollider that Drag requires, so the
			// player can move it. Add-ons accumulate rather than replace one another.
			GameManager.Instance.addonList.Add(new GameObject("Addons"));
			// Reads back the object just added, using the counter as its index.
			DontDestroyOnLoad(GameManager.Instance.addonList[i_addonItemCounter]);
			tk2dSprite addonSprite = GameManager.Instance.addonList[i_addonItemCounter].AddComponent<tk2dSprite>();
            addonSprite.Collection = Resources.Load("AddonCollection Data/AddonCollection", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			addonSprite.spriteId = GameManager.Instance.i_SelectedAddon;
			addonSprite.SetSprite(addonSprite.Collection.GetSpriteIdByName("Screen4_Large_Topping"+GameManager.Instance.i_SelectedAddon));
			addonSprite.SortingOrder = 10;
			addonSprite.transform.position = new Vector3(0,0,0);

			GameManager.Instance.addonList[i_addonItemCounter].AddComponent<Drag>();
			i_addonItemCounter++;
        }

        // x 1.770563 brings Next on screen at the y that DisableButtons already set.
        if (checkAllSelection())
        {
            GameObject BtnNextObj = GameObject.Find("Next");
            tk2dSprite _SNext = BtnNextObj.GetComponent<tk2dSprite>();
            _SNext.transform.position = new Vector3(1.770563f, -2.88225f, 0);
        }
	}

    /// <summary>
    /// Add-ons are not part of this check, so zero add-ons still allows Next.
    /// </summary>
    public bool checkAllSelection()
    {
        if (GameManager.Instance.b_isCandySelected
            && GameManager.Instance.b_isToppingSelected
            && GameManager.Instance.b_isSiderorderSelected
            )
        {
            return true;
        }
        return false;
    }
	
	public void ButtonNext() {

		Application.LoadLevel(9);
	}
	
	public void ButtonBack() {


		// Add-ons survive scene loads, so they are destroyed before leaving. Shape 1 or 2 goes
		// back to scene 6, and any other shape goes to scene 7.
		destroyChilds ();
		if(GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2){
			Application.LoadLevel(6);
		}else{
		   Application.LoadLevel(7);
		}
	}
}
