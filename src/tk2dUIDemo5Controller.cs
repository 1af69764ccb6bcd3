/*
 * Fills a horizontal scrollable store strip with tappable sprites and routes each tap to a buy
 * method on an SSTouchScript added to Content. The Android back key returns to GameManager's
 * scene.
 */
using UnityEngine;

public class tk2dUIDemo5Controller : tk2dUIBaseDemoController
{
	public tk2dUIScrollableArea autoScrollableArea;

	public tk2dSpriteCollectionData collection;

	public string gameObjName;

	public int sortOrder;

	public float padding;

	private void Start()
	{
		SSTouchScript touchScript = GameObject.Find("Content").AddComponent<SSTouchScript>();
		System.Action[] buyActions = { touchScript.Buy_All_ButtonClick, touchScript.Buy_Candy_ButtonClick, touchScript.Buy_Addon_ButtonClick, touchScript.Buy_Sideorder_ButtonClick, touchScript.Buy_Topping_ButtonClick, touchScript.Buy_Flavor_ButtonClick };
		float x = 2f;
		// Every slot is as wide as definition 0 plus padding. With width 3 and padding 0.5, items
		// sit at x = 2, 5.5 and 9.
		float itemWidth = collection.spriteDefinitions[0].GetBounds().max.x - collection.spriteDefinitions[0].GetBounds().min.x + padding;
		// Items use definitions 1 to Length - 2, and item i calls buyActions[i - 1], so at most
		// six items can be wired. For example, eight definitions give items 1 to 6.
		for (int i = 1; i <= collection.spriteDefinitions.Length - 2; i++)
		{
			GameObject go = new GameObject(gameObjName + i);
			tk2dSprite sprite = go.AddComponent<tk2dSprite>();
			sprite.Collection = collection;
			sprite.spriteId = i;
			sprite.SortingOrder = sortOrder;
			sprite.SetSprite(sprite.Collection.GetSpriteIdByName(gameObjName + i));
			SSButton button = go.AddComponent<SSButton>();
			button.TouchDown_Click_Event += buyActions[i - 1];
			sprite.transform.localScale = new Vector3(1f, 1f, 0f);
			go.transform.parent = this.autoScrollableArea.contentContainer.transform;
			go.transform.localPosition = new Vector3(x, -2f, 0f);
			x += itemWidth;
		}
		// The scroll length ends at 2 plus the item count times itemWidth.
		this.autoScrollableArea.ContentLength = x;
	}

	private void Update()
	{
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(GameManager.Instance.i_SceneNo);
		}
	}
}
