using UnityEngine;

/// <summary>
/// Gives a button an endless side-to-side rocking animation.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//Adding Rotate on it self anmiation
		gameObject.transform.Rotate (new Vector3(0,0,5));
		// After the 5 degree tilt, iTween rocks the object between +5 and -5 degrees in a linear
		// loop forever.
		iTween.RotateTo(gameObject, iTween.Hash("z", -5f, "loopType" ,iTween.LoopType.pingPong,"speed", 25f,"easeType" ,iTween.EaseType.linear));

	}

	void Update() {
	}
}
