/*
 * Checks three promoted packages one at a time through AdsHandler.CheckInstalledApp and moves
 * promotion banners. ShowAd advances the shared ShowAdCounter on AdsHandler through 1, 2, 3, 1. A
 * status of "eclipse" first marks the package at the current counter as installed. Once every
 * entry in installedStatus is true, ShowAd stops checking. AdClicked and AppInstalledTest pick
 * banner one to three by number.
 */
using UnityEngine;
using System.Collections;
using System;

public class AdsScript : MonoBehaviour
{
	/// <summary>
	/// These are parallel lists: installedStatus[i] records whether package packageList[i] is
	/// installed. Keep both the same length and order.
	/// </summary>
	ArrayList packageList = new ArrayList();
	ArrayList installedStatus = new ArrayList();


	// Use this for initialization
	void Start ()
	{
		packageList.Add("com.plum.wrist.surgery");
		packageList.Add("com.plum.manicure.nailsalons");
		packageList.Add("com.plum.lips.spa");

		installedStatus.Add(false);
		installedStatus.Add(false);
		installedStatus.Add(false);

		// The counter starts at 0 on a new singleton, so the first call moves it to 1 and checks
		// the first package.
		ShowAd("unity");

	}

	public void ShowAd(string status)
	{
		if(status.Equals("eclipse"))
		{
			// The counter is 1-based, so counter 2 marks index 1, the second package.
			installedStatus[AdsHandler.Instance.ShowAdCounter-1] = true;
		}

		if(!allAppsInstalled())
		{
	        // Wraps after the third package: counter 3 resets to 0, and the increment below makes
	        // it 1.
	        if(AdsHandler.Instance.ShowAdCounter==3)
			{
				AdsHandler.Instance.ShowAdCounter = 0;
			}
				AdsHandler.Instance.ShowAdCounter++;
			// With the counter in 1 to 3 and three packages listed, this test passes.
			if(AdsHandler.Instance.ShowAdCounter <= packageList.Count)
			{
				AdsHandler.Instance.CheckInstalledApp(packageList[AdsHandler.Instance.ShowAdCounter-1].ToString()); 
			}
		 }
	}

	public bool allAppsInstalled()
	{
		// Returns true for an empty list and stops at the first false entry.
		bool allInstalled = true;
		for(int j = 0;j<installedStatus.Count;j++)
		{
			if(!(bool)installedStatus[j])
			{
				allInstalled = false;
				break;
			}
		}
		return allInstalled;
	}
   
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// pNum 1 to 3 follows the packageList order, and other values do nothing.
	/// </summary>
	void AdClicked(int pNum)
	{
		// Each case logs a tap event, slides its banner to y -22 and opens that package's store
		// page.
		switch (pNum) 
		{
		case 1:
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Wrist Surgary");
			iTween.MoveTo(GameObject.Find("AdFirst"), iTween.Hash ("position", new Vector3 (0, -22, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1.0F));
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.plum.wrist.surgery");
			break;
		case 2:
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Manicure Salon");
			iTween.MoveTo(GameObject.Find("AdSecond"), iTween.Hash ("position", new Vector3 (0, -22, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1.0F));
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.plum.manicure.nailsalons");
			break;
		case 3:
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Lips Spa");
			iTween.MoveTo(GameObject.Find("AdThird"), iTween.Hash ("position", new Vector3 (0, -22, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1.0F));
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.plum.lips.spa");
			break;
		default:
			break;
		}
	}

	public void AppInstalledTest(string pStatus)
	{
		// pStatus is not read; the banner comes from ShowAdCounter, which points at the package
		// last passed to CheckInstalledApp.
		switch (AdsHandler.Instance.ShowAdCounter) 
		{
		case 1:
			iTween.MoveTo(GameObject.Find("AdFirst"), iTween.Hash ("position", new Vector3 (0, -2.769595F, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1.0F));
			break;
		case 2:
			iTween.MoveTo(GameObject.Find("AdSecond"), iTween.Hash ("position", new Vector3 (0, -2.957542F, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1.0F));
			break;
		case 3:
			iTween.MoveTo(GameObject.Find("AdThird"), iTween.Hash ("position", new Vector3 (0, -2.868043F, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1.0F));
			break;
		
		default:
			break;
		}
	}
}
