/*
 * Fades the main colour's alpha: the constructor applies the start alpha at once, each step goes
 * through ChangeMainAlpha, and Finish returns the material to opaque.
 */
using UnityEngine;

/// <summary>
/// 线性变化Alpha的材质属性事件
/// </summary>
public class LerpMaterialAlphaEvent : LerpMaterialPerpertyEvent
{
    public LerpMaterialAlphaEvent(IMaterialPropertyController _matCtrl, float _startValue, float _endValue,
        float _duration, int _type) : base(_matCtrl, string.Empty, _startValue, _endValue, _duration, _type)
    {
        matCtrl.ChangeMainAlpha(_startValue);
    }

    protected override void SetValue(float curValue)
    {
        matCtrl.ChangeMainAlpha(curValue);
    }

    /// <summary>
    /// This runs only once IsDone is true, so a looping event never reaches it.
    /// </summary>
    public override void Finish()
    {
        matCtrl.DisableTransparent();
    }
}
