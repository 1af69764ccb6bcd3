using UnityEngine;

/// <summary>
/// Added to the background by FSCMainScript.EatButtonUp; from then on each tap places a bite mask
/// at its world point.
/// </summary>
public class EatScript : MonoBehaviour
{
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			new FSCMainScript().AddMask(tapPoint.x, tapPoint.y);
		}
	}
}
