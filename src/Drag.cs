/*
 * Makes a collider-bearing object follow the pointer. On press it stores the offset between the
 * object and the pointer's world position, and each drag frame re-applies that offset. Press, drag
 * and release each raise an optional event, and the cursor is hidden during the drag.
 */
using UnityEngine;

[RequireComponent (typeof(BoxCollider))]
public class Drag : MonoBehaviour {
    private Vector3 screenPoint;
    private Vector3 offset;

    // Events
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    void OnMouseDown() {

        // Storing the offset keeps the grabbed point under the pointer, instead of the object's
        // pivot jumping to it.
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
