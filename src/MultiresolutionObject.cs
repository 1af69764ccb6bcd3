using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {
	
	public float x; 
		
	public float y;
	
	private SpriteRenderer render;
	
	// Use this for initialization
	void Start () 
	{
		// Forces portrait so the width/height ratio used below matches the 480x800 reference
		// layout.
		Screen.orientation =  ScreenOrientation.Portrait;
		
		this.render = (SpriteRenderer)gameObject.GetComponent<SpriteRenderer>().renderer;
		
		float W = Screen.width;
		float H = Screen.height;
		float XorigScale = this.transform.localScale.x;
		
		// Stretches width by the actual aspect against the reference: on 480x800 (W/H = 0.6) the
		// factor 800/480 * 0.6 is exactly 1, so the original scale is kept.
		float XscalePortraitA =  (XorigScale*800/480) * (W/H);
		
		
		this.transform.localScale = new Vector3(XscalePortraitA, this.transform.localScale.y, this.transform.localScale.z);

		// Same aspect correction for the x position, so on 480x800 the original x is kept too.
		float newX = (transform.localPosition.x *800/480) * (W/H);
		this.transform.localPosition = new Vector3(newX , this.transform.localPosition.y, this.transform.localPosition.z);
		
	}
	
}
