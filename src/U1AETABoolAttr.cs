/// <summary>
/// 挂点特效属性位（打包方式见DeathDisplayUtil.PackEfxAnchorAttr）
/// </summary>
public enum U1AETABoolAttr
{
    /// <summary>
    /// Each value is a single bit, so several attributes can be ORed into one integer.
    /// </summary>
    FOLLOW = 1,
    ROTATION = 2,
    SCALE = 4,
    DEAD = 8,
    LOOKAT_TARGET = 16,
}
