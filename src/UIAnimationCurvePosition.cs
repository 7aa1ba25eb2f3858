/*
 * Moves the object in local x/y from where it stood at Start toward endTransform, using the curve
 * value as the fraction of the way.
 */
using UnityEngine;

public class UIAnimationCurvePosition : UIAnimationCurveBase
{
	public Transform endTransform;//动画结束的位置	
	private float deltaX;
	private float deltaY;
	private Vector3 startPosition;
	
	public void ResetStartPosition()
	{
		startPosition = new Vector3();
		startPosition = this.transform.localPosition;
		this.deltaX = endTransform.localPosition.x - this.transform.localPosition.x;
		this.deltaY = endTransform.localPosition.y - this.transform.localPosition.y;
	}
	
	public override void StartDo()
	{
		// The start point and offset are captured only here, so Play reuses them and does not pick
		// up a new position.
		ResetStartPosition();
	}
	
	public override void PlayDo()
	{
	}
	
	public override void UpdateDo()
	{
		// A curve value of 0 is the start point and 1 is endTransform; for example, start x 10,
		// end x 30 and curve 0.5 give x 20. z is always set to 0.
		float posX = this.startPosition.x + animCurve.Evaluate(animPassedTime) * this.deltaX;
		float posY = this.startPosition.y + animCurve.Evaluate(animPassedTime) * this.deltaY;
		this.transform.localPosition = new Vector3(posX, posY,0);
	}
}
