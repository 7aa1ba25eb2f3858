using WELRODEX;

/// <summary>
/// 技能目标筛选位，同CSGSU2.SKILLTF_*
/// </summary>
public enum BIT_TARGET_FILTER
{
    AIR_UNIT = CSGSU2.SKILLTF_AIR,
}
