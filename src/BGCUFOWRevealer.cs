/*
 * Stores only the range value; its one lifecycle work is OnDestroy, which drops the cache
 * reference.
 */
using UnityEngine;

/// <summary>
/// 驱散迷雾的单位：range为驱散半径（最小，最大）。迷雾插件的替身不计算迷雾（处处可见），这里只保存半径。
/// </summary>
public class BGCUFOWRevealer : BGCUCompElement
{
    public Vector2 range;

    public BGCUFOWRevealer(BGCUCompCache compCache) : base(compCache)
    {
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    public void OnLateUpdate()
    {
    }
}
