/*
 * Shows an item-picker dialog whenever GameManager.b_IsDialogClicked is set. loadDialog builds a
 * background, a cross button and a grid of fifteen item sprites as children of this object. It
 * picks sprite names and layout from s_DialogObjectName and adds a lock overlay to each item whose
 * PlayerPrefsX lock flag is set or absent. Clicking a locked item loads scene 10; clicking an
 * unlocked one hands its number to ToppingFirstMainScript.addSelectedItem and tears the dialog
 * down. Start must find the buttons before any click, because destroyChilds and EnableButtons
 * reactivate them.
 */
using System.Collections;
using UnityEngine;

public class TSFirstDialog : MonoBehaviour
{
	public tk2dSpriteCollectionData collection;

	private tk2dSprite bgSprite;

	private tk2dSprite crossSprite;

	private string gameObjName;

	private GameObject dialogBgGO;

	private GameObject dialogCrossGO;

	public int sortOrder;

	/// <summary>
	/// startX and startY give the world position of the top-left cell. startY is lowered row by row
	/// during layout and reassigned by each branch of loadDialog.
	/// </summary>
	private float startX;

	private float startY;

	/// <summary>
	/// Gaps added between cells horizontally and vertically, on top of the item width and height.
	/// </summary>
	private float horPad;

	private float verPad;

	private int rows;

	private int cols;

	/// <summary>
	/// Holds the item sprites in creation order, so item i sits at index i - 1; layout reads the
	/// cell size from index 0.
	/// </summary>
	private ArrayList ItemList;

	private int numberofElements;

	private bool itemsFinished;

	private float xIncrement;

	private GameObject mParentGm;

	private ToppingFirstMainScript mainScript;

	private GameObject buttonClickSoundObject;

	private GameObject BtnCandy;

	private GameObject BtnTopping;

	private GameObject BtnAddon;

	private GameObject BtnSideorder;

	private GameObject BtnNext;

	private GameObject BtnBack;

	private void Start()
	{
		buttonClickSoundObject = GameObject.Find("ClickSound");
		BtnCandy = GameObject.Find("BtnCandy");
		BtnAddon = GameObject.Find("BtnAddon");
		BtnTopping = GameObject.Find("BtnTopping");
		BtnSideorder = GameObject.Find("BtnSideOrder");
		BtnBack = GameObject.Find("Back");
		this.mainScript = (ToppingFirstMainScript)Object.FindObjectOfType(typeof(ToppingFirstMainScript));
	}

	private void clickOnItem(int num)
	{
		buttonClickSoundObject.audio.Play();
		// Lock flags are read with a default of true, so an item with no saved flag counts as
		// locked. For example, num 3 in the candy dialog checks CANDY_3_LOCKED. Addon, sideorder
		// and topping follow the same pattern with their own key prefixes.
		if (GameManager.Instance.s_DialogObjectName.Equals("candy"))
		{
			if (PlayerPrefsX.GetBool("CANDY_" + num + "_LOCKED", true))
			{
				Application.LoadLevel(10);
				if (GameManager.Instance.addonList != null)
				{
					for (int i = 0; i < GameManager.Instance.addonList.Count; i++)
					{
						GameManager.Instance.addonList[i].SetActive(false);
					}
				}
			}
			else
			{
				// num comes from the button's nameOfParent, 1 to 15 in grid order.
				this.mainScript.addSelectedItem(num);
				this.destroyChilds();
			}
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals("addon"))
		{
			if (PlayerPrefsX.GetBool("ADDON_" + num + "_LOCKED", true))
			{
				Application.LoadLevel(10);
				if (GameManager.Instance.addonList != null)
				{
					for (int j = 0; j < GameManager.Instance.addonList.Count; j++)
					{
						GameManager.Instance.addonList[j].SetActive(false);
					}
				}
			}
			else
			{
				this.mainScript.addSelectedItem(num);
				this.destroyChilds();
			}
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals("sideorder"))
		{
			if (PlayerPrefsX.GetBool("SIDEORDER_" + num + "_LOCKED", true))
			{
				Application.LoadLevel(10);
				if (GameManager.Instance.addonList != null)
				{
					for (int k = 0; k < GameManager.Instance.addonList.Count; k++)
					{
						GameManager.Instance.addonList[k].SetActive(false);
					}
				}
			}
			else
			{
				this.mainScript.addSelectedItem(num);
				this.destroyChilds();
			}
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals("topping"))
		{
			if (PlayerPrefsX.GetBool("TOPPING_" + num + "_LOCKED", true))
			{
				Application.LoadLevel(10);
				if (GameManager.Instance.addonList != null)
				{
					for (int l = 0; l < GameManager.Instance.addonList.Count; l++)
					{
						GameManager.Instance.addonList[l].SetActive(false);
					}
				}
			}
			else
			{
				this.mainScript.addSelectedItem(num);
				this.destroyChilds();
			}
		}
	}

	private void crossButtonClicked()
	{
		this.destroyChilds();
		this.EnableButtons();
	}

	private void Update()
	{
		if (GameManager.Instance.b_IsDialogClicked)
		{
			// The flag is cleared before building, so one request creates one dialog instead of a
			// new one every frame.
			GameManager.Instance.b_IsDialogClicked = false;
			this.loadDialog();
		}
	}

	public void loadDialog()
	{
		this.dialogBgGO = new GameObject("bgDialog");
		this.dialogCrossGO = new GameObject("crossDialog");
		this.dialogBgGO.transform.parent = this.gameObject.transform;
		this.dialogCrossGO.transform.parent = this.gameObject.transform;
		this.bgSprite = this.dialogBgGO.AddComponent<tk2dSprite>();
		this.crossSprite = this.dialogCrossGO.AddComponent<tk2dSprite>();
		this.bgSprite.Collection = this.collection;
		this.crossSprite.Collection = this.collection;
		this.crossSprite.spriteId = 25;
		this.bgSprite.SetSprite(this.bgSprite.Collection.GetSpriteIdByName("Dialoge"));
		this.crossSprite.SetSprite(this.crossSprite.Collection.GetSpriteIdByName("cross"));
		TSFirstDlgButton crossSpriteBtn = this.dialogCrossGO.AddComponent<TSFirstDlgButton>();
		crossSpriteBtn.TouchDown_Click_Event += this.crossButtonClicked;
		// Draw order puts the background at sortOrder - 2, the cross at sortOrder - 1 and items at
		// sortOrder. Lock overlays use the fixed value 40, so they stay on top only while
		// sortOrder is below 40.
		this.bgSprite.SortingOrder = this.sortOrder - 2;
		this.crossSprite.SortingOrder = this.sortOrder - 1;
		this.bgSprite.transform.position = new Vector3(0f, 0f);
		this.crossSprite.transform.position = new Vector3(0f, 3.385f);
		if (GameManager.Instance.s_DialogObjectName.Equals("candy"))
		{
			this.gameObjName = "Screen4_Dial_Candy";
			this.startX = -1.570733f;
			this.startY = 2.233227f;
			this.horPad = 0.85f;
			this.verPad = 0.7f;
			this.rows = 5;
			this.cols = 3;
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals("topping"))
		{
			this.gameObjName = "Screen4_Dial_Clr_";
			this.startX = -1.42915f;
			this.startY = 2.334822f;
			this.horPad = 0.5f;
			this.verPad = 0.35f;
			this.rows = 5;
			this.cols = 3;
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals("sideorder"))
		{
			this.gameObjName = "Screen4_Dial_Side_Decor";
			this.startX = -1.46f;
			this.startY = 2.294226f;
			this.horPad = 0.8f;
			this.verPad = 0.6f;
			this.rows = 5;
			this.cols = 3;
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals("addon"))
		{
			this.gameObjName = "Screen4_Dial_Topping";
			this.startX = -1.41f;
			this.startY = 2.21f;
			this.horPad = 0.55f;
			this.verPad = 0.6f;
			this.rows = 5;
			this.cols = 3;
		}
		this.ItemList = new ArrayList();
		// Creates rows * cols = 15 items numbered from 1. Each sprite is looked up by the name
		// prefix plus its number, for example Screen4_Dial_Candy3.
		for (int i = 1; i <= this.rows * this.cols; i++)
		{
			GameObject go = new GameObject(this.gameObjName + i);
			go.transform.parent = this.gameObject.transform;
			tk2dSprite itemSprite = go.AddComponent<tk2dSprite>();
			TSFirstDlgButton itemButton = go.AddComponent<TSFirstDlgButton>();
			// The item number travels back to clickOnItem through the button's int event.
			itemButton.nameOfParent = i;
			itemButton.TouchDown_Click_Event_with_int_params += clickOnItem;
			itemSprite.Collection = this.collection;
			itemSprite.spriteId = i;
			itemSprite.SetSprite(itemSprite.Collection.GetSpriteIdByName(this.gameObjName + i));
			itemSprite.SortingOrder = this.sortOrder;
			this.ItemList.Add(itemSprite);
			if (GameManager.Instance.s_DialogObjectName.Equals("candy"))
			{
				if (PlayerPrefsX.GetBool("CANDY_" + i + "_LOCKED", true))
				{
					GameObject lockGO = new GameObject("lock");
					lockGO.transform.parent = go.transform;
					tk2dSprite lockSprite = lockGO.AddComponent<tk2dSprite>();
					lockSprite.Collection = this.collection;
					lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
					// The item and its lock both start at the world origin, so the lock sits at
					// zero offset from its item and follows it when the layout below moves the
					// item.
					lockSprite.transform.position = new Vector3(0f, 0f, 0f);
					lockSprite.SortingOrder = 40;
				}
			}
			else if (GameManager.Instance.s_DialogObjectName.Equals("sideorder"))
			{
				if (PlayerPrefsX.GetBool("SIDEORDER_" + i + "_LOCKED", true))
				{
					GameObject lockGO = new GameObject("lock");
					lockGO.transform.parent = go.transform;
					tk2dSprite lockSprite = lockGO.AddComponent<tk2dSprite>();
					lockSprite.Collection = this.collection;
					lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
					lockSprite.transform.position = new Vector3(0f, 0f, 0f);
					lockSprite.SortingOrder = 40;
				}
			}
			else if (GameManager.Instance.s_DialogObjectName.Equals("addon"))
			{
				if (PlayerPrefsX.GetBool("ADDON_" + i + "_LOCKED", true))
				{
					GameObject lockGO = new GameObject("lock");
					lockGO.transform.parent = go.transform;
					tk2dSprite lockSprite = lockGO.AddComponent<tk2dSprite>();
					lockSprite.Collection = this.collection;
					lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
					lockSprite.transform.position = new Vector3(0f, 0f, 0f);
					lockSprite.SortingOrder = 40;
				}
			}
			else if (GameManager.Instance.s_DialogObjectName.Equals("topping") && PlayerPrefsX.GetBool("TOPPING_" + i + "_LOCKED", true))
			{
				GameObject lockGO = new GameObject("lock");
				lockGO.transform.parent = go.transform;
				tk2dSprite lockSprite = lockGO.AddComponent<tk2dSprite>();
				lockSprite.Collection = this.collection;
				lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
				lockSprite.transform.position = new Vector3(0f, 0f, 0f);
				lockSprite.SortingOrder = 40;
			}
			this.numberofElements++;
		}
		// Every cell is sized from the first item's bounds, so items of other sizes still step by
		// this width and height.
		float width = ((tk2dSprite)this.ItemList[0]).GetBounds().size.x;
		float height = ((tk2dSprite)this.ItemList[0]).GetBounds().size.y;
		for (int j = 0; j < this.rows; j++)
		{
			this.xIncrement = this.startX;
			for (int k = 0; k < this.cols; k++)
			{
				// The cell index is row * cols + column; for example, row 1, column 2 is index 5,
				// which is item 6. In the candy layout, column 1 sits at -1.570733 + width + 0.85.
				// Once an index reaches numberofElements, both loops stop.
				if (j * this.cols + k < this.numberofElements)
				{
					((tk2dSprite)this.ItemList[j * this.cols + k]).transform.position = new Vector3(this.xIncrement, this.startY);
					this.xIncrement += width + this.horPad;
				}
				else
				{
					this.itemsFinished = true;
					break;
				}
			}
			if (this.itemsFinished)
			{
				break;
			}
			// Each finished row moves the next one down by the item height plus verPad.
			this.startY -= height + this.verPad;
		}
		this.gameObject.transform.Translate(new Vector3(0f, 0f, 0f));
	}

	public void destroyChilds()
	{
		int childCount = this.gameObject.transform.childCount;
		if (childCount != 0)
		{
			// Object.Destroy takes effect at the end of the frame, so children keep their indices
			// during this loop and GetChild(i) reaches each of the children counted at the start.
			for (int i = 0; i < childCount; i++)
			{
				Object.Destroy(this.transform.GetChild(i).gameObject);
				if (this.ItemList != null)
				{
					this.ItemList.Clear();
				}
			}
		}
		this.EnableButtons();
	}

	private void EnableButtons()
	{
		BtnCandy.SetActive(true);
		BtnAddon.SetActive(true);
		BtnTopping.SetActive(true);
		BtnSideorder.SetActive(true);
		BtnBack.SetActive(true);
		// Next is moved onto the screen only when the main script reports every selection made;
		// otherwise it stays where it was.
		if (this.mainScript.checkAllSelection())
		{
			GameObject BtnNextObj = GameObject.Find("Next");
			tk2dSprite _SNext = BtnNextObj.GetComponent<tk2dSprite>();
			_SNext.transform.position = new Vector3(1.771289f, -2.88225f, 0f);
		}
	}

	/// <summary>
	/// Destroys each object in GameManager's addonList but leaves the list entries themselves in
	/// place.
	/// </summary>
	private void DestroyMainObject()
	{
		if (GameManager.Instance.addonList != null)
		{
			for (int i = 0; i < GameManager.Instance.addonList.Count; i++)
			{
				Object.Destroy(GameManager.Instance.addonList[i]);
			}
		}
	}
}
