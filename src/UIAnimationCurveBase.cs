/*
 * Base for curve-timed UI effects. Start and Play reset the elapsed time and take the end time
 * from the curve's last key. Each Update adds the frame time, then calls the subclass hook
 * UpdateDo. Once the end time is reached, Update stops the effect and raises onAnimationEnd with
 * the elapsed time.
 */
using UnityEngine;

public class UIAnimationCurveBase : GSEMonoBehaviour
{
	public AnimationCurve animCurve;
	protected float animEndTime;
	protected float animPassedTime;
	public UIAniCurvePositionEventDelegate onAnimationEnd;
	public bool isWorking = true;
	
	public virtual void UpdateDo()
	{
	}
	
	public virtual void StartDo()
	{
	}
	
	public virtual void PlayDo()
	{
	}
	
	public void Start()
	{
		animPassedTime = 0;
		// The curve must hold at least one key, or reading keys[length-1] throws.
		animEndTime = this.animCurve.keys[this.animCurve.length-1].time;	//动画结束的时间
		StartDo();
	}
	
	public void OnAnimationEnd(float param)
	{
		if(this.onAnimationEnd!=null)
			this.onAnimationEnd(param);
	}
	
	public void Update()
	{
		if(!isWorking)
		{
			return;
		}
		
		animPassedTime += Time.deltaTime;
		// UpdateDo runs before the end check, so the final frame still applies the curve at a time
		// at or just past the end.
		UpdateDo();//公共行为layer
		if(animPassedTime >= this.animEndTime)
		{
			isWorking = false;
			OnAnimationEnd(animPassedTime);//执行OnAnimationEnd事件
			return;
		}
	}
	
	public void Play()
	{
		animPassedTime = 0;
		animEndTime = this.animCurve.keys[this.animCurve.length-1].time;
		PlayDo();
		isWorking =true;
		animPassedTime = 0;
	}
}
