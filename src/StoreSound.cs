using UnityEngine;

public class StoreSound : MonoBehaviour
{
	private GameObject BgSound;

	public StoreSound()
	{
	}

	private void Start()
	{
		if (GameManager.Instance.i_SceneNo == 1)
		{
			Debug.Log((object)"HERE");
			GameObject.Find("StoreSound").audio.Play();
		}
	}

	public void CrossButtonUp()
	{
		Debug.Log((object)"Back button called ..! ");
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}

	private void Update()
	{
	}
}
