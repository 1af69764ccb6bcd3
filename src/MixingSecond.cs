/*
 * Prepares the second mixing scene. Start caches the mixing animator, mixture sprite and blender
 * animator in the shared GameManager, clears the mix-animation flag and the mixing alpha, and
 * hides Next. The back key and the Back button both return to scene 3, and Next goes to scene 5.
 */
using UnityEngine;

public class MixingSecond : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        GameManager.Instance.isMixAnimEnabled = false;
        GameManager.Instance.f_MixingAlpha = 0f;
        GameManager.Instance.AnimMixing = GameObject.Find("AnimMixture");
        GameManager.Instance.Mixture = GameObject.Find("Mixture");
        GameManager.Instance.Blender = GameObject.Find("Blender");
        GameManager.Instance._SMixture = GameManager.Instance.Mixture.GetComponent<tk2dSprite>();
        GameManager.Instance._SAMixing = GameManager.Instance.AnimMixing.GetComponent<tk2dSpriteAnimator>();
        GameManager.Instance._SABlender = GameManager.Instance.Blender.GetComponent<tk2dSpriteAnimator>();
        GameManager.Instance.MixingSceneButtonNext = GameObject.Find("Next");
        GameManager.Instance.MixingSceneButtonNext.SetActive(false);
        // A white tint keeps the sprite's own colours, while alpha 0 makes the mixture fully
        // invisible at start.
        GameManager.Instance._SMixture.color = new Color(1f, 1f, 1f, 0f);
	}

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel(3);
            }
        }
    }
	
	public void BackButtonUp()
    {
        Application.LoadLevel(3);
    }

    public void NextButtonUp()
    {
        Application.LoadLevel(5);
    }

    
}
