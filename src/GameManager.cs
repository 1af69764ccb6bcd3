/*
 * Holds one shared set of game state that scripts read and write through GameManager.Instance:
 * selection indices, flags for the mixing and scoop steps, and references to scene objects,
 * sprites and animators. It is a plain class held in a static field, not a MonoBehaviour, so its
 * values persist across scene loads, and nothing here ever resets them.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager
{
	private static GameManager instance;
	private GameObject gameSound;
	
	
	/// <summary>
	/// Defaults used before any choice is made: shape starts at 2, every other selection at 1.
	/// </summary>
	public int 	i_SceneNo = 1,
			    i_SelectedFlavor = 1,
				i_SelectedShape = 2,
				i_SelectedSideorder = 1,
				i_SelectedAddon = 1,
				i_SelectedTopping = 1;

	/// <summary>
	/// Starts empty rather than null, so comparisons on it need no null check.
	/// </summary>
	public string	s_DialogObjectName = string.Empty;
	
	
	public UnityBFIO unityBFIO;
	public bool bfioFlag;

	public bool b_isHairButtonClicked,
		    	b_isSiderorderSelected,
				b_isCandySelected,
				b_isToppingSelected,
				b_isAddonSelected;
	
	public int i_SelectedCandy;
	
	public float f_MixingAlpha;
	
	public bool isCreamEnabled;
	public bool isSugarEnabled;
	public bool isEggOneEnabled;
	public bool isEggTwoEnabled;
	public bool isMilkEnabled;
	public bool isMixAnimEnabled;
	public bool isScoopOneDone;
	public bool isScoopTwoDone;
	
	public bool enteredFlagFirst;
	public bool enteredFlagSecond;
	
	public GameObject AnimMixing;
	public GameObject Mixture;
	
	public GameObject Blender;
	
	public GameObject CreamOnShlf;
	public GameObject EggOneOnShlf;
	public GameObject EggTwoOnShlf;
	
	public GameObject SugarOnShlf;
	public GameObject MilkOnshlf;
	
	public GameObject MilkInb;
	public GameObject CreamInb;
	
	public GameObject EggOneInb;
	public GameObject EggTwoInb;
	
	public GameObject SugarInb;
	public GameObject AnimMilk;
	
	public GameObject AnimSugar;

	public tk2dSprite _SMixture;
    public tk2dSpriteAnimator _SAMixing;	
	public tk2dSpriteAnimator _SABlender;	


	public GameObject MixingSceneButtonNext;
	

	public GameObject SoundWater;
	public GameObject SoundSalt;
	
	public GameObject NextButtonFillingScene;
	
	public bool backFromStore;
	public bool onceLaterPressed;
	
	public GameObject CreamOnScoop,
				      CreamOnScoopSec,
					  ScoopEmpty,
					  ScoopEmptySec,
					  Scoop1,
					  Scoop2,
					  Hand,
					  MyObject;
	
	
	public GameObject BowlFillingNext;
	
	public GameObject TapToEatText;
	
	
	public List<GameObject> addonList;
	
	
	
	public bool b_IsDialogClicked;
	

	/// <summary>
	/// Private, so the only way to get an instance is the Instance property, which keeps a single
	/// shared copy.
	/// </summary>
	private GameManager()
	{
	}

	public static GameManager Instance
	{
		get
		{
			// Created lazily on first access; every later call returns the same object, so values
			// set in one scene are seen in the next.
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
