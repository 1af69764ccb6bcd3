/*
 * Builds a grid of flavor thumbnails at runtime when GameManager's b_IsDialogClicked flag is set,
 * with a background and a cross button. Each thumbnail gets a FlavorDlgButton that carries its
 * 1-based index. Flavors whose PlayerPrefs lock flag is true, including those with no stored key,
 * get a lock overlay. Clicking a locked one loads scene index 10, and clicking an unlocked one
 * plays a click sound and hands the number to addSelectedItem. The cross hides the ad, destroys
 * the game music and loads scene index 1.
 */
using System;
using System.Collections;
using UnityEngine;

public class FlavorDialog : MonoBehaviour {

	public tk2dSpriteCollectionData collection;
	private tk2dSprite bgSprite;
	private tk2dSprite crossSprite;
	private string gameObjName;
	private GameObject dialogBgGO;
	private GameObject dialogCrossGO;
	public int sortOrder;
	
	private float startX, startY;
	private float horPad, verPad;
	private int rows, cols;
	private ArrayList ItemList;
	private int numberofElements;
	private bool itemsFinished;
	private float xIncrement;

	private GameObject mParentGm;
	
	FlavorSelection mainScript;
	GameObject buttonClickSoundObject;

	GameObject BtnNext;
	GameObject BtnBack;
	
	// Use this for initialization
	void Start () {
		buttonClickSoundObject = GameObject.Find("ClickSound");
		numberofElements = 0;
		
		BtnBack = GameObject.Find("Back");
		
		mainScript = new FlavorSelection();
	}
	
	private void clickOnItem(int num){
		if(PlayerPrefsX.GetBool("FLAVOR_" + num + "_LOCKED",true)){
			Application.LoadLevel(10);
		}else{		
			buttonClickSoundObject.audio.Play();
			mainScript.addSelectedItem(num);
		}
	}
	
	private void crossButtonClicked(){
		
		if(PlayerPrefsX.GetBool("remove_ads",true)){
			AdsHandler.Instance.HideAdmob();
		}
		Destroy(GameObject.Find("GamePlaySound"));
		Application.LoadLevel(1);
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is cleared before building, so each request builds the dialog once.
		if(GameManager.Instance.b_IsDialogClicked){
			GameManager.Instance.b_IsDialogClicked = false;
			loadDialog();
		}
	}
	
	public void loadDialog(){		
		dialogBgGO = new GameObject("bgDialog");
		dialogCrossGO = new GameObject("crossDialog");
		
		dialogBgGO.transform.parent = gameObject.transform;
		dialogCrossGO.transform.parent = gameObject.transform;
		
		bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
		crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();
		
		bgSprite.Collection = collection;
		crossSprite.Collection = collection;
		
		crossSprite.spriteId = 25 ;
		bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("Screen1_THMB_BG"));
		crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("cross"));
		
		FlavorDlgButton crossSpriteBtn = (FlavorDlgButton)dialogCrossGO.AddComponent("FlavorDlgButton");
		crossSpriteBtn.TouchDown_Click_Event += crossButtonClicked;
		
		// The background draws at sortOrder-2 and the cross at sortOrder-1, so the thumbnails at
		// sortOrder draw above both.
		bgSprite.SortingOrder		= sortOrder-2;
		crossSprite.SortingOrder	= sortOrder-1;
		
		bgSprite.transform.position		= new Vector3(0.0f,0.0f);
		crossSprite.transform.position	= new Vector3(-2.182509f,3.870647f);
		crossSprite.transform.localScale = new Vector3(0.52f,0.48f,0);
		
		// rows, cols and the layout values are set only for the "flavor" dialog.
		if(GameManager.Instance.s_DialogObjectName.Equals("flavor")){
			gameObjName = "Screen1_THMB";
			startX		= -1.654701f;
			startY		= 2.410975f;
			horPad		= 0.5f;
			verPad		= 0.45f;
			
			rows		= 5;
			cols		= 3;
		}
		
		ItemList = new ArrayList();
		
		// Items are numbered from 1, so both the thumbnail name and the lock key use that number,
		// as in "Screen1_THMB4" and "FLAVOR_4_LOCKED".
		for(int i = 1 ; i <= rows*cols ; i++){		
			GameObject go		= new GameObject(gameObjName+i);
			go.transform.parent = gameObject.transform;
			tk2dSprite tk2DS	= go.AddComponent<tk2dSprite>();
			FlavorDlgButton itemButton = (FlavorDlgButton)go.AddComponent("FlavorDlgButton");
			itemButton.nameOfParent = i;
			itemButton.TouchDown_Click_Event_with_int_params += clickOnItem;
			tk2DS.Collection	= collection;
			tk2DS.spriteId 		= i ;
			tk2DS.SetSprite(tk2DS.Collection.GetSpriteIdByName(gameObjName+i));
			tk2DS.SortingOrder	= sortOrder;
			ItemList.Add(tk2DS);

			if(PlayerPrefsX.GetBool("FLAVOR_" + i + "_LOCKED",true)){
				GameObject lockGO		= new GameObject("lock");
				lockGO.transform.parent = go.transform;
				tk2dSprite lockObject = lockGO.AddComponent<tk2dSprite>();
				lockObject.Collection = collection;
				lockObject.SetSprite(lockObject.Collection.GetSpriteIdByName("lock"));
				lockObject.transform.position =  new Vector3(0.0f,0.0f,0.0f);
				lockObject.SortingOrder = 40;
			}

			numberofElements++;
		}
		
		// Every cell uses the first thumbnail's bounds as its size.
		float width		= ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float height	= ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		// Items are laid out row by row: item index i*cols+j sits in row i, column j. For example,
		// index 3 lands at x = startX, y = startY - (height + verPad). startY itself is moved down
		// after each row.
		for(int i = 0 ; i < rows ; i++){
			xIncrement = startX;
			for(int j = 0 ; j < cols ; j++){
				// itemsFinished is set only when the list holds fewer items than rows*cols.
				if(i*cols+j < numberofElements){
					((tk2dSprite)ItemList[i*cols+j]).transform.position = new Vector3(xIncrement,startY);
					xIncrement							 += (width + horPad);
				}else{
					itemsFinished = true;
					break;
				}
			}
			
			if(itemsFinished){
				break;
			}
			
			startY				 -= (height + verPad);
		}
		
		gameObject.transform.Translate(new Vector3(0f, 0f, 0f));
	}

	/// <summary>
	/// The child count is read once before destroying. The thumbnail list is emptied and the Back
	/// button is shown again.
	/// </summary>
	public void destroyChilds(){
		
		int totalChilds = gameObject.transform.childCount;

		if(totalChilds != 0){
			for(int i=0;i<totalChilds;i++){
				Destroy(transform.GetChild(i).gameObject);
				
	            if (ItemList != null)
	            {
	                ItemList.Clear();
	            }
			}
		}
		EnableButtons();
	}

	private void EnableButtons(){
		BtnBack.SetActive(true);
	}
}
