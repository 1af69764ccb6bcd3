/*
 * Resets the flavor choice and asks FlavorDialog to build the "flavor" dialog through GameManager
 * flags. addSelectedItem stores the 1-based flavor number and loads scene index 3, where that
 * number is read.
 */
using UnityEngine;

public class FlavorSelection : MonoBehaviour {
	
	GameObject BtnNext;
	GameObject BtnBack;
	GameObject FlavorObject;
	
	tk2dSprite _SFlavor;
	tk2dSprite _SNext;
	
	// Use this for initialization
	void Start () {
		GameManager.Instance.i_SceneNo = 2;
		GameManager.Instance.i_SelectedFlavor = 0;
		GameManager.Instance.backFromStore = false;
		GameManager.Instance.b_IsDialogClicked =true;
		GameManager.Instance.s_DialogObjectName = "flavor";
		
			if(PlayerPrefsX.GetBool("remove_ads",true)){
				AdsHandler.Instance.VisibleAdmob();
				AdsController.ShowAdmobManullay();
			}
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			if(PlayerPrefsX.GetBool("remove_ads",true)){
				AdsHandler.Instance.HideAdmob();
			}
			Destroy(GameObject.Find("GamePlaySound"));
			Application.LoadLevel(1);
		}
	}
	
	public void addSelectedItem(int pItemNumber){
		Debug.Log("" + pItemNumber);
		GameManager.Instance.i_SelectedFlavor = pItemNumber;
		Application.LoadLevel(3);
	}
}
