/*
 * Drives the first mixing step, in which shelf items are dragged one at a time in the order milk,
 * cream, first egg, second egg, sugar. Start caches the scene objects and stage flags in the
 * shared GameManager, hides the in-bowl and animation objects, and makes the milk draggable.
 * CheckForBounds takes a drop position and advances one stage. It removes the DragMixing component
 * from the dropped item, shows its in-bowl version and attaches DragMixing to the next item. Milk
 * and sugar instead play an animation whose completion callback continues the sequence, and the
 * sugar callback reveals the Next button.
 */
using UnityEngine;

public class MixingScene : MonoBehaviour
{
    private CircleCollider2D colliderf;
    private BoxCollider2D colliderR;
	// Use this for initialization
	void Start ()
    {
        GameManager.Instance.f_MixingAlpha = 0f;
        // Next starts hidden and is shown again only through AttachForward, which
        // SugarAnimationFinish calls.
        GameManager.Instance.MixingSceneButtonNext = GameObject.Find("Next");
        GameManager.Instance.MixingSceneButtonNext.SetActive(false);

        // Sugar starts true as well as milk. CheckForBounds tests milk first, so the milk stage
        // still wins; milk itself is switched on at the end of Start.
        GameManager.Instance.isCreamEnabled = false;
        GameManager.Instance.isSugarEnabled   = true ;
        GameManager.Instance.isEggOneEnabled  = false ;    
        GameManager.Instance.isEggTwoEnabled  = false ;     
        GameManager.Instance.isMilkEnabled    = false ;

        // Every lookup happens before any SetActive(false) below, because GameObject.Find returns
        // only active objects. Moving a Find after the hiding would return null.
        GameManager.Instance.CreamOnShlf = GameObject.Find("CreamOnShlf");
        GameManager.Instance.EggOneOnShlf = GameObject.Find("EggFirstOnShlf");
        GameManager.Instance.EggTwoOnShlf = GameObject.Find("EggSecondOnShlf");
        GameManager.Instance.SugarOnShlf = GameObject.Find("SugarOnShlf");
        GameManager.Instance.MilkOnshlf = GameObject.Find("MilkOnShlf");
        GameManager.Instance.MilkInb = GameObject.Find("MilkInb");
        GameManager.Instance.CreamInb = GameObject.Find("CreamInb");
        GameManager.Instance.EggOneInb = GameObject.Find("EggInbFirst");
        GameManager.Instance.EggTwoInb = GameObject.Find("EggInbSecond");
        GameManager.Instance.SugarInb = GameObject.Find("SugarInb");
        GameManager.Instance.AnimMilk = GameObject.Find("AnimMilk");

        GameManager.Instance.AnimSugar = GameObject.Find("AnimSugar");

        GameManager.Instance.MilkInb.SetActive(false);
        GameManager.Instance.CreamInb.SetActive(false);
        GameManager.Instance.EggOneInb.SetActive(false);
        GameManager.Instance.EggTwoInb.SetActive(false);
        GameManager.Instance.SugarInb.SetActive(false);
        GameManager.Instance.AnimMilk.SetActive(false);
        GameManager.Instance.AnimSugar.SetActive(false);
        GameManager.Instance.MilkInb.SetActive(false);
        GameManager.Instance.AnimSugar.SetActive(false);


        // Milk receives the first DragMixing component, plus the zoom pulse that marks the current
        // item.
        GameManager.Instance.MilkOnshlf.AddComponent<DragMixing>();
        Utils.ZoomInOutModifier(GameManager.Instance.MilkOnshlf, 0.5f, 1.1f, 1.1f, 1.1f);
        GameManager.Instance.isMilkEnabled = true;
	}

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // The back key leads to the same scene index as BackButtonUp.
                Application.LoadLevel(2);
            }
        }
    }

    /// <summary>
    /// Does nothing unless the point lies strictly inside x from -1.658967 to 1.410122 and y from
    /// -0.5474595 to 1.310584. For example, (0, 0) advances a stage but (1.5, 0) is ignored. Inside
    /// that area, only the first true flag in the order milk, cream, egg one, egg two, sugar is
    /// handled, so one call advances one stage.
    /// </summary>
    public void CheckForBounds(float pX,float pY)
    {
        
        GameObject Rect = GameObject.Find("Rect");
        if (pX > -1.658967f && pX < 1.410122f && pY <1.310584f && pY>-0.5474595f)
        {
            if (GameManager.Instance.isMilkEnabled)
            {
                GameObject.Find("MilkSound").audio.Play();
                GameManager.Instance.isMilkEnabled = false;
                // Cream is not enabled here but in MilkAnimationFinish, so the cream becomes
                // draggable only after the pour animation ends.
                Destroy(GameManager.Instance.MilkOnshlf.GetComponent<DragMixing>());
               
                GameManager.Instance.MilkOnshlf.SetActive(false);
                GameManager.Instance.AnimMilk.SetActive(true);
                GameManager.Instance.AnimMilk.GetComponent<tk2dSpriteAnimator>().Play();
                // Assigning with = replaces any handler already on AnimationCompleted instead of
                // adding a second one.
                GameManager.Instance.AnimMilk.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = new System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>(MilkAnimationFinish);
                GameManager.Instance.MilkInb.SetActive(true);
                GameManager.Instance.MilkInb.GetComponent<tk2dSpriteAnimator>().Play();
            }
            else if(GameManager.Instance.isCreamEnabled)
            {
               	GameObject.Find("CreamSound").audio.Play();
                // Each middle stage hands over directly: it clears its own flag, sets the next one
                // and moves DragMixing and the zoom pulse to the next shelf item.
                GameManager.Instance.isCreamEnabled = false;
                GameManager.Instance.isEggOneEnabled = true;
                Destroy(GameManager.Instance.CreamOnShlf.GetComponent<DragMixing>());
                GameManager.Instance.CreamOnShlf.SetActive(false);
                GameManager.Instance.CreamInb.SetActive(true);
                GameManager.Instance.EggOneOnShlf.AddComponent<DragMixing>();
                Utils.ZoomInOutModifier(GameManager.Instance.EggOneOnShlf, 0.5f, 1.1f, 1.1f, 1.1f);
            }
            else if(GameManager.Instance.isEggOneEnabled)
            {
                GameObject.Find("EggSound").audio.Play(); 
                GameManager.Instance.isEggOneEnabled = false;
                GameManager.Instance.isEggTwoEnabled = true;
                Destroy(GameManager.Instance.EggOneOnShlf.GetComponent<DragMixing>());
                GameManager.Instance.EggOneOnShlf.SetActive(false);
                GameManager.Instance.EggOneInb.SetActive(true);
                GameManager.Instance.EggTwoOnShlf.AddComponent<DragMixing>();
                Utils.ZoomInOutModifier(GameManager.Instance.EggTwoOnShlf, 0.5f, 1.1f, 1.1f, 1.1f);
            }
            else if(GameManager.Instance.isEggTwoEnabled)
            {
                GameObject.Find("EggSound").audio.Play(); 
                // The second egg also hides EggBowlOnShlf, which the first egg leaves in place.
                GameObject.Find("EggBowlOnShlf").SetActive(false);
                GameManager.Instance.isEggTwoEnabled = false;
                GameManager.Instance.isSugarEnabled = true;
                Destroy(GameManager.Instance.EggTwoOnShlf.GetComponent<DragMixing>());
                GameManager.Instance.EggTwoOnShlf.SetActive(false);
                GameManager.Instance.EggTwoInb.SetActive(true);
                GameManager.Instance.SugarOnShlf.AddComponent<DragMixing>();
                Utils.ZoomInOutModifier(GameManager.Instance.SugarOnShlf, 0.5f, 1.1f, 1.1f, 1.1f);
            }
            else if(GameManager.Instance.isSugarEnabled)
            {
                GameObject.Find("SugarSound").audio.Play();
                // The sugar stage clears its flag without enabling another, so once every flag is
                // false, later calls fall through all branches.
                GameManager.Instance.isSugarEnabled = false;
                Destroy(GameManager.Instance.SugarOnShlf.GetComponent<DragMixing>());
                GameManager.Instance.AnimSugar.SetActive(true);
                GameManager.Instance.AnimSugar.GetComponent<tk2dSpriteAnimator>().Play();
                GameManager.Instance.AnimSugar.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = new System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>(SugarAnimationFinish);
                GameManager.Instance.SugarOnShlf.SetActive(false);
               
            }
           
        }
    }

    /// <summary>
    /// Completion callback of the milk pour. It hides the animation, makes the cream draggable with
    /// the zoom pulse, opens the cream stage and stops the milk sound started on the drop.
    /// </summary>
    void MilkAnimationFinish(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameManager.Instance.AnimMilk.SetActive(false);
        GameManager.Instance.CreamOnShlf.AddComponent<DragMixing>();
        GameManager.Instance.isCreamEnabled = true;
        Utils.ZoomInOutModifier(GameManager.Instance.CreamOnShlf, 0.5f, 1.1f, 1.1f, 1.1f);
        GameObject.Find("MilkSound").audio.Stop();
    }

    /// <summary>
    /// Completion callback of the sugar animation. It shows the sugar in the bowl and calls
    /// AttachForward, which ends the sequence.
    /// </summary>
    void SugarAnimationFinish(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameObject.Find("SugarSound").audio.Stop();   
        GameManager.Instance.AnimSugar.SetActive(false);
        GameManager.Instance.SugarInb.SetActive(true);
        AttachForward();
    }

    public void AttachForward()
    {

        GameManager.Instance.MixingSceneButtonNext.SetActive(true);
    }


    /// <summary>
    /// Back and Next load scenes 2 and 4 by build index.
    /// </summary>
    public void BackButtonUp()
    {
        Application.LoadLevel(2);
    }

    public void NextButtonUp()
    {
        Application.LoadLevel(4);
    }


}
