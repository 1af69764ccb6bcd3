/*
 * Plays StoreSound's audio when GameManager's scene number is 1; CrossButtonUp reloads that
 * recorded scene.
 */
using UnityEngine;

public class StoreSound : MonoBehaviour
{
	private GameObject BgSound;

	private void Start()
	{
		if (GameManager.Instance.i_SceneNo == 1)
		{
			Debug.Log("HERE");
			GameObject.Find("StoreSound").audio.Play();
		}
	}

	public void CrossButtonUp()
	{
		Debug.Log("Back button called ..! ");
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}

	private void Update()
	{
	}
}
