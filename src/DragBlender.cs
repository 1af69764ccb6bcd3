/*
 * Slides a blender handle along one horizontal line inside a fixed rectangle and drives the shared
 * mixing state in GameManager. Press plays the MixSound audio and resumes two sprite animations.
 * Each drag frame inside the rectangle pins y, plays the animations the first time (tracked by
 * isMixAnimEnabled) or resumes them later, and fades the mixture in. Outside the rectangle the
 * animations pause. Release pauses sound and animations.
 */
using UnityEngine;

[RequireComponent (typeof(BoxCollider))]
public class DragBlender : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	private MixingScene mixObj;
	
	// Events
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	void OnMouseDown() {

		GameObject.Find("MixSound").audio.Play();

		mixObj = new MixingScene();
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
		GameManager.Instance._SAMixing.Resume();
		GameManager.Instance._SABlender.Resume();
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag() {
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		if(((curPosition.x >=  -0.04214334f) && (curPosition.x <= 1.206836f)) && ((curPosition.y < 2.697155f) && (curPosition.y > 0.3924592f))){
		transform.position = new Vector3(curPosition.x,0.7930109f,0);
		if(!GameManager.Instance.isMixAnimEnabled){
			GameManager.Instance.isMixAnimEnabled = true;
			GameManager.Instance._SAMixing.Play();
			GameManager.Instance._SABlender.Play();
		}else{
			GameManager.Instance._SAMixing.Resume();
			GameManager.Instance._SABlender.Resume();
		}
		// Alpha rises 0.005 per drag frame inside the rectangle, so going from 0 to 1 takes about
		// 200 such frames. Only a frame after reaching 1 shows the Next button.
		if(GameManager.Instance.f_MixingAlpha < 1){
			GameManager.Instance.f_MixingAlpha += 0.005f;
			GameManager.Instance._SMixture.color = new Color(1.0f,1.0f,1.0f,GameManager.Instance.f_MixingAlpha);
		}else{
				GameManager.Instance.MixingSceneButtonNext.SetActive(true);
		}
		}else{
			GameManager.Instance._SAMixing.Pause();
			GameManager.Instance._SABlender.Pause();
		}

		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}

	}
	
	void OnMouseUp() {

		GameObject.Find("MixSound").audio.Pause();
		GameManager.Instance._SAMixing.Pause();
		GameManager.Instance._SABlender.Pause();
		Screen.showCursor = true;
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}
}
