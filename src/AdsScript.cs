using UnityEngine;
using System.Collections;
using System;

public class AdsScript : MonoBehaviour
{
	/// <summary>
	/// These are parallel lists: myStatus[i] records whether package myList[i] is installed. Keep
	/// both the same length and order.
	/// </summary>
	ArrayList myList = new ArrayList();
	ArrayList myStatus = new ArrayList();


	// Use this for initialization
	void Start ()
	{
		myList.Add("com.plum.wrist.surgery");
		myList.Add("com.plum.manicure.nailsalons");
		myList.Add("com.plum.lips.spa");

		myStatus.Add(false);
		myStatus.Add(false);
		myStatus.Add(false);

		ShowAd("unity");

	}

	public void ShowAd(string status)
	{
		if(status.Equals("eclipse"))
		{
			// "eclipse" marks the package last checked as installed. ShowAdCounter is 1-based, so
			// a check must have run first.
			myStatus[AdsHandler.Instance.ShowAdCounter-1] = true;
		}

		// Checks stop once every package is marked installed.
		if(!allAppsInstalled())
		{
	        // The counter cycles 1, 2, 3, 1 and lives in AdsHandler, so it carries over between
	        // scenes. The 3 matches the three packages listed.
	        if(AdsHandler.Instance.ShowAdCounter==3)
			{
				AdsHandler.Instance.ShowAdCounter = 0;
			}
				AdsHandler.Instance.ShowAdCounter++;
			if(AdsHandler.Instance.ShowAdCounter <= myList.Count)
			{
				AdsHandler.Instance.CheckInstalledApp(myList[AdsHandler.Instance.ShowAdCounter-1].ToString()); 
			}
		 }
	}

	/// <summary>
	/// Returns true when every status is true, and also for an empty list.
	/// </summary>
	public bool allAppsInstalled()
	{
		bool i = true;
		for(int j = 0;j<myStatus.Count;j++)
		{
			if(!(bool)myStatus[j])
			{
				i = false;
				break;
			}
		}
		return i;
	}
   
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// pNum 1 to 3 follows the myList order, and other values do nothing.
	/// </summary>
	void AdClicked(int pNum)
	{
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
		// Moves the panel for the package last checked, and each panel has its own target height.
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
