using WELRODEX;
using UnityEngine;

/// <summary>
/// 普通移动器
/// </summary>
/// <remarks>基类</remarks>
internal abstract class BGUBaseMover
{
    protected BGCUMovement parent;
    public const float s_rad2Deg = 57.295773f;
    protected bool isFinished = true;

    public BGUBaseMover(BGCUMovement parent)
    {
        this.parent = parent;
    }

    /// <summary>
    /// 线程中的更新
    /// </summary>
    public virtual void OnThreadUpdate(float delta) { }

    /// <summary>
    /// 重置
    /// </summary>
    public abstract void Reset();

    /// <summary>
    /// 对实体进行更新
    /// </summary>
    public abstract void OnUpdate(float delta);

#region util methods

    /// <summary>
    /// 将2D坐标变换成角度
    /// </summary>
    /// <param name="pt"></param>
    /// <returns></returns>
    public static float CSPointToAngle(CSPoint2D pt)
    {
        float ret = s_rad2Deg * Mathf.Atan2((float)pt.x, (float)pt.y);
        return (ret + 360) % 360;
    }

    /// <summary>
    /// 是否完成动作
    /// </summary>
    /// <returns></returns>
    public bool IsFinished()
    {
        return this.isFinished;
    }

#endregion
}
