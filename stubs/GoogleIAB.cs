// Stand-in for the Google Play billing plugin (GoogleIAB, GoogleIABManager): a billing service, plain.
// Every purchase answers unpaid (purchaseFailedEvent) on a later frame; only a test's own call to
// GoogleIABManager.CompletePurchaseForTest raises purchaseSucceededEvent.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return "GooglePurchase " + productId; }
}

public class GoogleSkuInfo
{
	public string productId;
}

public static class GoogleIAB
{
	public static void init(string publicKey) { Engine.Print("[billing] init"); }

	public static void purchaseProduct(string sku)
	{
		Engine.Print("[billing] purchaseProduct " + sku);
		Engine.Later(() => GoogleIABManager.PurchaseFailed("unpaid: " + sku));
	}

	public static void consumeProduct(string sku) { Engine.Print("[billing] consumeProduct " + sku); }
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void PurchaseFailed(string error) { if (purchaseFailedEvent != null) purchaseFailedEvent(error); }

	/// <summary>For tests only: the store answers that the purchase was paid.</summary>
	public static void CompletePurchaseForTest(string sku)
	{
		if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = sku });
	}
}
