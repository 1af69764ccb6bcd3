/*
 * Turns a tk2dSprite into a mouse button. Each frame it builds a screen rectangle around the
 * sprite. When the left button is released inside that rectangle, it raises TouchDown_Click_Event
 * and then TouchDown_Click_Event_with_int_params with nameOfParent.
 */
using UnityEngine;
using System;

public class SSButton : MonoBehaviour
{
	private tk2dSprite sprite;

	public Sprite texture1;

	public Sprite texture2;

	private GameObject obj;

	private MeshRenderer render;

	private iTween.EaseType easeType;

	private float speed = 10f;

	public int nameOfParent;

	public event Action TouchDown_Click_Event;

	public event Action<int> TouchDown_Click_Event_with_int_params;

	private void Start()
	{
		Debug.Log("Second");
		sprite = GetComponent<tk2dSprite>();
	}

	private void Update()
	{
		// Flips y so the point has a top-left origin, the same convention createRect uses.
		Vector2 touchPoint = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown(0))
		{
			createRect().Contains(touchPoint);
		}
		else if (Input.GetMouseButtonUp(0) && createRect().Contains(touchPoint))
		{
			if (this.TouchDown_Click_Event != null)
			{
				this.TouchDown_Click_Event();
			}
			if (this.TouchDown_Click_Event_with_int_params != null)
			{
				this.TouchDown_Click_Event_with_int_params(nameOfParent);
			}
		}
	}

	private Rect createRect()
	{
		// Centers a rectangle on the sprite's screen position, sized from its bounds times 100
		// through Utils.getX/getY. For example, center (400,300), screen height 600 and sizes 80
		// and 40 give Rect(360, 280, 80, 40).
		return new Rect(Camera.main.WorldToScreenPoint(this.transform.position).x - Utils.getX(this.sprite.GetBounds().size.x * 100f) / 2f, Screen.height - Camera.main.WorldToScreenPoint(this.transform.position).y - Utils.getY(this.sprite.GetBounds().size.y * 100f) / 2f, Utils.getX(this.sprite.GetBounds().size.x * 100f), Utils.getY(this.sprite.GetBounds().size.y * 100f));
	}
}
