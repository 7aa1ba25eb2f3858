/*
 * Inverts DeathDisplayUtil.unitAnchors into an array in which each anchor number indexes its name.
 */
using System.Collections.Generic;

/// <summary>
/// 客户端常量
/// </summary>
public static class U1ConstDefine
{
    // 单位挂点名，按挂点序号排列（与DeathDisplayUtil.unitAnchors同一份数据）
    public static readonly string[] U1UnitAnchors = BuildUnitAnchors();

    private static string[] BuildUnitAnchors()
    {
        string[] anchors = new string[DeathDisplayUtil.unitAnchors.Count];
        foreach (KeyValuePair<string, int> kv in DeathDisplayUtil.unitAnchors)
        {
            // A value at or above Count throws, and duplicate values leave null slots.
            anchors[kv.Value] = kv.Key;
        }
        return anchors;
    }
}
