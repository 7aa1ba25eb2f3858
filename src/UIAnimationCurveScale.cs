/*
 * Scales the object from startLocalScale toward endLocalScale in x/y, with the curve value as the
 * fraction of the way.
 */
using UnityEngine;

public class UIAnimationCurveScale : UIAnimationCurveBase
{
	//经过一段动画变化成endLocalScale;
	public Vector3 startLocalScale;
	public Vector3 endLocalScale;
	
	private float deltaScaleX;
	private float deltaScaleY;
	
	public override void PlayDo()
	{
		// The deltas are also set in UpdateDo, so the scale moves toward endLocalScale even when
		// the effect starts without Play.
		deltaScaleX = endLocalScale.x - startLocalScale.x;
		deltaScaleY = endLocalScale.y - startLocalScale.y;
	}
	
	public override void UpdateDo()
	{
		// For example, start 1, end 2 and curve 0.25 give 1.25. z scale is always set to 0.
		deltaScaleX = endLocalScale.x - startLocalScale.x;
		deltaScaleY = endLocalScale.y - startLocalScale.y;
		float posX = this.startLocalScale.x + animCurve.Evaluate(animPassedTime) * this.deltaScaleX;
		float posY = this.startLocalScale.y + animCurve.Evaluate(animPassedTime) * this.deltaScaleY;
		this.transform.localScale = new Vector3(posX, posY,0);
	}
	
}
