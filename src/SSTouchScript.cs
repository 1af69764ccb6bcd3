/*
 * Handles store billing. Each public Buy_ method asks GoogleIAB to purchase one fixed product id,
 * and the outcome arrives through GoogleIABManager events that this component subscribes to while
 * enabled. A successful purchase, or a matching SKU from an inventory query, is mapped by product
 * id to its Utils unlock call. The other events are only logged. backButton leaves the store by
 * loading the scene number kept on GameManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class SSTouchScript : MonoBehaviour
{
	private GameObject bgSoundObject;

	private float speed = 10f;

	private bool isDragble = true;

	private void Start()
	{
		Debug.Log("Store Touch script ..!");
		// Raises the shared GameManager flag as soon as the store script starts.
		GameManager.Instance.backFromStore = true;
	}

	public void backButton()
	{
		Debug.Log("Back button called ..! ");
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}

	public void Buy_All_ButtonClick()
	{
		// The id passed here must match one checked in purchaseSucceededEvent, or a completed
		// purchase unlocks nothing.
		GoogleIAB.purchaseProduct("icm_unlock_all");
	}

	public void Buy_Candy_ButtonClick()
	{
		GoogleIAB.purchaseProduct("icm_unlock_candy");
	}

	public void Buy_Addon_ButtonClick()
	{
		GoogleIAB.purchaseProduct("icm_unlock_addon");
	}

	public void Buy_Sideorder_ButtonClick()
	{
		GoogleIAB.purchaseProduct("icm_unlock_sideorder");
	}

	public void Buy_Topping_ButtonClick()
	{
		GoogleIAB.purchaseProduct("icm_unlock_topping");
	}

	public void Buy_Flavor_ButtonClick()
	{
		GoogleIAB.purchaseProduct("icm_unlock_flavor");
	}

	private void OnEnable()
	{
		Debug.Log("OnEnable called..!");
		// Billing is initialized on every enable, before the handlers below are attached.
		GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		// These events are static, so each handler added here must be removed in OnDisable.
		// Otherwise the manager would keep calling into this component after it is disabled or
		// destroyed, and each re-enable would add a duplicate handler.
		GoogleIABManager.billingSupportedEvent += this.billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += this.billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += this.queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += this.queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += this.purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += this.purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += this.purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += this.consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += this.consumePurchaseFailedEvent;
	}

	private void OnDisable()
	{
		Debug.Log("OnDisable called..!");
		GoogleIABManager.billingSupportedEvent -= this.billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= this.billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= this.queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= this.queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= this.purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= this.purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= this.purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= this.consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= this.consumePurchaseFailedEvent;
	}

	private void billingSupportedEvent()
	{
		Debug.Log("**** billingSupportedEvent******");
	}

	private void billingNotSupportedEvent(string error)
	{
		Debug.Log("**** billingNotSupportedEvent**** " + error);
	}

	/// <summary>
	/// Walks the returned SKU list. Each SKU whose productId equals one of the six store ids
	/// triggers that id's Utils unlock, and ids matching none are passed over.
	/// </summary>
	private void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		Debug.Log((object)string.Format("**** queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		for (int i = 0; i < skus.Count; i++)
		{
			Debug.Log((object)("Sku name-->" + skus[i].productId));
			if (skus[i].productId.Equals("icm_unlock_all"))
			{
				Utils.unlockAll();
			}
			else if (skus[i].productId.Equals("icm_unlock_candy"))
			{
				Utils.unlockCandy();
			}
			else if (skus[i].productId.Equals("icm_unlock_topping"))
			{
				Utils.unlockTopping();
			}
			else if (skus[i].productId.Equals("icm_unlock_sideorder"))
			{
				Utils.unlockSideorder();
			}
			else if (skus[i].productId.Equals("icm_unlock_flavor"))
			{
				Utils.unlockFlavor();
			}
			else if (skus[i].productId.Equals("icm_unlock_addon"))
			{
				Utils.unlockAddon();
			}
			GoogleIAB.consumeProduct("android.test.purchased");
		}
	}

	private void queryInventoryFailedEvent(string error)
	{
		Debug.Log("**** queryInventoryFailedEvent: " + error);
	}

	private void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
	{
		Debug.Log("**** purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
	}

	/// <summary>
	/// Maps the purchased product id to its unlock. The chain tests the same six ids as the
	/// inventory handler in a different order, which is harmless because the ids are distinct. An
	/// unknown id changes nothing.
	/// </summary>
	private void purchaseSucceededEvent(GooglePurchase purchase)
	{
		if (purchase.productId.Equals("icm_unlock_all"))
		{
			Utils.unlockAll();
		}
		else if (purchase.productId.Equals("icm_unlock_candy"))
		{
			Utils.unlockCandy();
		}
		else if (purchase.productId.Equals("icm_unlock_sideorder"))
		{
			Utils.unlockSideorder();
		}
		else if (purchase.productId.Equals("icm_unlock_addon"))
		{
			Utils.unlockAddon();
		}
		else if (purchase.productId.Equals("icm_unlock_flavor"))
		{
			Utils.unlockFlavor();
		}
		else if (purchase.productId.Equals("icm_unlock_topping"))
		{
			Utils.unlockTopping();
		}
	}

	private void purchaseFailedEvent(string error)
	{
		Debug.Log("**** purchaseFailedEvent: " + error);
	}

	private void consumePurchaseSucceededEvent(GooglePurchase purchase)
	{
		Debug.Log("**** consumePurchaseSucceededEvent: " + purchase);
	}

	private void consumePurchaseFailedEvent(string error)
	{
		Debug.Log("**** consumePurchaseFailedEvent: " + error);
	}
}
