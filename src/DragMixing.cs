/*
 * Drags an object freely with the pointer and, on each drag frame, passes its new x and y to a
 * MixingScene's CheckForBounds. Press and release hide and restore the cursor, and each phase
 * raises an optional event.
 */
using UnityEngine;

[RequireComponent (typeof(BoxCollider))]
public class DragMixing : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	private MixingScene mixObject;
	
	// Events
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	void OnMouseDown() {

		// A new MixingScene is made on every press, so state it holds does not carry from one drag
		// to the next.
		mixObject = new MixingScene();
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag() {

		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		mixObject.CheckForBounds(curPosition.x,curPosition.y);


		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp() {

		Screen.showCursor = true;
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}
}
