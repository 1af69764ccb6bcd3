/*
 * Runs the bowl-filling step, where two scoops are dropped into the bowl one after the other.
 * Start resets the scoop flags on GameManager, stores scene objects there, tints the scoops and
 * ice cream by the chosen flavor, and picks the bowl sprite by the chosen shape. It then hides the
 * scoops and the Next button and starts a looping hand hint. CheckForBounds fills scoop one, then
 * scoop two, for drops inside the bowl rectangle. SponeMoved shows the cream and makes the empty
 * scoop draggable again.
 */
using UnityEngine;

public class BowlFillingScript : MonoBehaviour
{

	GameObject IceCream;

	void Start ()
	{
		GameManager.Instance.MyObject = gameObject; 
		GameManager.Instance.isScoopOneDone = false;
		GameManager.Instance.isScoopTwoDone = false;
		isScoopSecondFilled = false;
		instructionFlag = false;

		GameManager.Instance.enteredFlagFirst = false;
		GameManager.Instance.enteredFlagSecond =  false;

		GameManager.Instance.Scoop1 = GameObject.Find("Scoop1");
		GameManager.Instance.Scoop2 = GameObject.Find("Scoop2");
		IceCream = GameObject.Find("IceCream");
		GameManager.Instance.ScoopEmpty = GameObject.Find("ScoopEmpty");
		GameManager.Instance.ScoopEmptySec = GameObject.Find("ScoopEmptySec");

		GameManager.Instance.CreamOnScoop = GameObject.Find("Cream");
		GameManager.Instance.CreamOnScoopSec = GameObject.Find("CreamSec");

		GameManager.Instance.Hand = GameObject.Find("Hand");
		GameManager.Instance.BowlFillingNext = GameObject.Find("Next");

		// i_SelectedFlavor is 1-based and the colour index is 0-based, so flavor 1 gives index 0.
		Debug.Log("COLOR VALUE IS " + (GameManager.Instance.i_SelectedFlavor-1));
		Utils.setSpriteColor(GameManager.Instance.Scoop1.GetComponent<tk2dSprite>(),GameManager.Instance.i_SelectedFlavor-1);
		Utils.setSpriteColor(GameManager.Instance.Scoop2.GetComponent<tk2dSprite>(),GameManager.Instance.i_SelectedFlavor-1);
		Utils.setSpriteColor(IceCream.GetComponent<tk2dSprite>(),GameManager.Instance.i_SelectedFlavor-1);
		Utils.setSpriteColor(GameManager.Instance.CreamOnScoop.GetComponent<tk2dSprite>(),GameManager.Instance.i_SelectedFlavor-1);
		Utils.setSpriteColor(GameManager.Instance.CreamOnScoopSec.GetComponent<tk2dSprite>(),GameManager.Instance.i_SelectedFlavor-1);


		GameManager.Instance.ScoopEmptySec.SetActive(false);

		// Shape 4 gets its own scoop positions.
		if(GameManager.Instance.i_SelectedShape ==4)
		{
			GameManager.Instance.Scoop1.GetComponent<tk2dSprite>().transform.position = new Vector3(0.02872336F,-0.61F,0F);
			GameManager.Instance.Scoop2.GetComponent<tk2dSprite>().transform.position = new Vector3(0.1292565F,-0.64F,0F);
		}

		_SSelectedBowl = GameObject.Find("SelectedBowl").GetComponent<tk2dSprite>();
		// The sprite name is built from the shape number, so shape 4 selects "Screen3_Shape4".
		_SSelectedBowl.SetSprite(_SSelectedBowl.Collection.GetSpriteIdByName("Screen3_Shape"+ GameManager.Instance.i_SelectedShape));


		Utils.ZoomInOutModifier(GameManager.Instance.ScoopEmpty,0.5F,1.1F,1.1F,0.0F);

		GameManager.Instance.Scoop1.SetActive(false);
		GameManager.Instance.Scoop2.SetActive(false);
		GameManager.Instance.BowlFillingNext.SetActive(false);
		
		GameManager.Instance.Hand.SetActive(false);

		InstructionDown();

		// A missing preference reads as true, so a fresh install shows the Leadbolt alert.
		if(PlayerPrefsX.GetBool("remove_ads",true))
		{
			//Call Leadbolt Ad 
			AdsController.showLeadboltAlertManually();
		}

	}

	// Update is called once per frame
	void Update ()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// The Android back key goes to the same scene as BackButtonUp.
				Application.LoadLevel(5);
			}
		}
	}

	tk2dSprite _SSelectedBowl;



	bool isScoopSecondFilled;


	bool instructionFlag;
	GameObject myObject;
	public void CheckForBounds(float pX,float pY)
	{
		// The hint is hidden on every call, even when the point misses the bowl.
		GameManager.Instance.Hand.SetActive(false);
		// The bounds are strict: x in (-1.44069, 1.42829) and y in (-0.6562068, 0.611482), so
		// points on the edge miss.
		if(pX > -1.44069F && pX < 1.42829F &&  pY < 0.611482F && pY > -0.6562068F)
		{
			// enteredFlagFirst keeps a repeated drop from running this branch twice.
			if(!GameManager.Instance.isScoopOneDone && !GameManager.Instance.isScoopTwoDone && !GameManager.Instance.enteredFlagFirst)
			{
				GameManager.Instance.enteredFlagFirst = true;
				// Removing DragSpone stops the first empty scoop from being dragged; SponeMoved
				// adds it back.
				Destroy(GameManager.Instance.ScoopEmpty.GetComponent<DragSpone>());


				GameManager.Instance.Scoop1.SetActive(true);
				GameManager.Instance.isScoopOneDone = true;
				iTween.Stop(GameManager.Instance.Hand);
				GameManager.Instance.ScoopEmpty.SetActive(false);
				GameManager.Instance.ScoopEmptySec.SetActive(true);
			}
			else if(GameManager.Instance.isScoopOneDone && !GameManager.Instance.isScoopTwoDone && !GameManager.Instance.enteredFlagSecond)
			{
				GameManager.Instance.enteredFlagSecond = true;
				GameManager.Instance.isScoopTwoDone = true;
				GameManager.Instance.Scoop2.SetActive(true);
				GameManager.Instance.BowlFillingNext.SetActive(true);
				// The second empty scoop is destroyed, unlike the first, which is only
				// deactivated.
				Destroy(GameManager.Instance.ScoopEmptySec);
			}


		}

	}

	public void SponeMoved()
	{
		GameManager.Instance.CreamOnScoop.SetActive(true);
		GameManager.Instance.ScoopEmpty.AddComponent<DragSpone>();

	}

		public void InstructionDown()
		{
			GameManager.Instance.Hand.SetActive(true);
			// The loop type restarts the hand from its start position every 0.8 s until
			// iTween.Stop in CheckForBounds.
			iTween.MoveTo(GameManager.Instance.Hand.gameObject, iTween.Hash("position", new Vector3(0.06672046F,-0.289122F, 0),"easeType",iTween.EaseType.linear, "time",0.8F, "loopType", iTween.LoopType.loop));

		}



		public  void BackButtonUp()
		{
			Application.LoadLevel(5);
		}

		public void NextButtonUp()
		{
			Application.LoadLevel(8);
		}
}
