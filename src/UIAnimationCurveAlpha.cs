/*
 * Sets the CanvasGroup's alpha every frame from the curve, sampled at total game time (Time.time)
 * rather than at time elapsed since this component started.
 */
using UnityEngine;
using WELRODEX;

[RequireComponent(typeof(CanvasGroup))]
public class UIAnimationCurveAlpha : GSEMonoBehaviour//使用curve配置血条的alpha变化曲线。因为图片是局部图片，alpha优化只需设置canvasGroup参数
{
	public double startAlpha;
	public double endAlpha;
	public AnimationCurve animCurve;
	public bool isWorking = true;

	public void Update()
	{
		CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
		if(canvasGroup!=null)
		{
			canvasGroup.alpha = animCurve.Evaluate(Time.time);
		}
	}
}
