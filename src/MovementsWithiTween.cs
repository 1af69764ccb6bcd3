/*
 * Starts a linear iTween move of an object to x 3.5, keeping its current y and setting z to 0, at
 * a constant speed of 1.5.
 */
using UnityEngine;

public class MovementsWithiTween
{
	
	public MovementsWithiTween ()
	{
	}
	
	public void cloudMovementScript(GameObject pGameObject)
	{
		float yPos = pGameObject.transform.position.y;
		
		// With speed rather than time, the duration depends on distance: starting at x -1.5 with y
		// unchanged, the 5-unit trip takes about 3.3 seconds.
		iTween.MoveTo (pGameObject,
									iTween.Hash
									(
										"position",new Vector3(3.5f,yPos,0.0f),
										"easeType",iTween.EaseType.linear,
										"speed",1.5f
									)
									);
		
	}
}
