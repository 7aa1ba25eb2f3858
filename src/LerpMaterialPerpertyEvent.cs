/*
 * Counts duration down on each Update and lerps from start to end by the elapsed fraction. Type 2
 * loops, and type 3 plays forward then plays once in reverse. Any other type is done once duration
 * drops below zero, and the controller then calls Finish. SetValue writes the value through the
 * controller.
 */
using UnityEngine;

/// <summary>
/// 线性变化浮点属性的材质属性事件
/// </summary>
public class LerpMaterialPerpertyEvent : BaseMaterialPropertyEvent
{
    //初始值
    public float startValue;

    // 结束值
    public float endValue;

    // 设置持续时间
    public float duration;

    // 原始的持续时间，保留初始值方便复用
    private float oriDuration;

    // 设置LerpType
    public int type;

    //构造函数
    public LerpMaterialPerpertyEvent( IMaterialPropertyController _matCtrl, 
                                                string _property,
                                                float _startValue, 
                                                float _endValue, 
                                                float _duration, 
                                                int _type )
    {
        matCtrl = _matCtrl;
        // A property name is converted to a shader ID once, here.
        property = Shader.PropertyToID( _property );
        startValue = _startValue;
        endValue = _endValue;
        duration = _duration;
        oriDuration = _duration;
        type = _type;
    }

    public LerpMaterialPerpertyEvent(IMaterialPropertyController _matCtrl,
                                                  int _property,
                                                  float _startValue,
                                                  float _endValue,
                                                  float _duration,
                                                  int _type )
    {
        matCtrl = _matCtrl;
        property = _property;
        startValue = _startValue;
        endValue = _endValue;
        duration = _duration;
        oriDuration = _duration;
        type = _type;
    }

    /// <summary>
    /// 实现事件更新
    /// </summary>
    /// <param name="deltaTime"></param>
    public override void Update(float deltaTime)
    {
        duration -= deltaTime;

        if (duration <= 0.0f)
        {
            // 循环过渡
            if (type == 2)
            {
                // Overshoot carries into the next cycle: with oriDuration 1, duration 0.1 and
                // deltaTime 0.3, duration becomes 0.8, giving a fraction of 0.2.
                duration += oriDuration;
            }
            // 从A->B->A
            else if (type == 3 && oriDuration > 0)
            {
                // The ends are swapped and the type becomes 1, so the reverse pass runs once and
                // then the event finishes; overshoot past zero is dropped.
                float temp = startValue;
                startValue = endValue;
                endValue = temp;
                duration = oriDuration;
                type = 1;
            }
        }

        // With oriDuration 2 and duration 0.5, the fraction is 0.75. With oriDuration 0 and a
        // positive deltaTime it is +infinity, clamped to 1, so the end value is written at once.
        float curValue = Mathf.Lerp( startValue, endValue, Mathf.Clamp01( ( oriDuration - duration ) / oriDuration ) );

        SetValue( curValue );
    }

    protected virtual void SetValue( float curValue )
    {
        // 如果没有完成过渡，一直处理，发送数据
        matCtrl.SetMaterialPropertyFloat(property, curValue);
    }

    public override bool IsDone()
    {
        // The test is strictly below zero, so a duration of exactly zero still needs one more
        // Update before the event counts as done.
        return duration < 0;
    }

    public override void Finish()
    {
    }
}
