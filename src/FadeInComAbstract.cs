/*
 * Base for the fade components, holding the shared delay, duration, alpha and rim-light start and
 * target values, and a curve that maps elapsed fraction to progress.
 */
using UnityEngine;

public abstract class FadeInComAbstract : MonoBehaviour
{
    //延时时间（仅当宿主对象启用后才生效）
    public float mDelayTime = 0.0f;

    // 渐变时间
    public float mDurationTime = 1.0f;

    // 渐变的开始值
    public float mStartAlpha = 0.0f;

    // 渐变的目标值
    public float mTargetAlpha = 1.0f;

    // rim light 渐变的开始值
    public float mStartRimLightInten = 1.0f;

    // rim light 渐变的结束值
    public float mTargetRimLightInten = 0.0f;

    /// <summary>
    /// The default linear curve from 0 to 1 makes progress equal the elapsed fraction.
    /// </summary>
    public AnimationCurve speedCurve = AnimationCurve.Linear(0, 0, 1, 1);

    public virtual void EnableMaterial()
    {
    }

    public virtual void OnUpdate()
    {
    }
}
