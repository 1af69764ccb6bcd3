/*
 * Plays the intro. The truck moves in over 1.5 seconds, and its tween then calls AfterBoyMovement
 * by name, which moves the title in over another 1.5 seconds and then calls LoadNextLevel to open
 * scene 1. Start also creates the UnityBFIO instance the main menu uses. It also increments the
 * launch counter that the menu checks modulo 3.
 */
using UnityEngine;

public class Splash : MonoBehaviour
{
	
    private GameObject BgObject;
    private GameObject FirstScoop;
    private GameObject SecondScoop;
    private GameObject ThirdScoop;
   
	void Start ()
    {
        iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("position", new Vector3(-0.02f, -1.838138f, 0f), "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", "AfterBoyMovement", "oncompletetarget", gameObject));
        GameManager.Instance.unityBFIO = UnityBFIO.getInstance("YOUR_BFIO_APP_ID", "YOUR_BFIO_SECRET", null);

        int ratingDialog = PlayerPrefs.GetInt("ratingDialog",0);
        ratingDialog++;
        PlayerPrefs.SetInt("ratingDialog", ratingDialog);  
	}

    private void AfterBoyMovement()
    {
        iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("position", new Vector3(-0.01793468f, 2.508498f, 0f), "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", "LoadNextLevel", "oncompletetarget", gameObject));
    }
 
    private void LoadNextLevel()
    {
		Application.LoadLevel(1);	
    }


    // Update is called once per frame
    void Update ()
    {
	
	}
}
