/// <summary>
/// 特效品质，DEFAULT_QUALITY_HIDE为不显示（同DeathDisplayUtil.U1GraphicQualityLevel.FASTEST）
/// </summary>
public enum EDefaultQuality
{
    /// <summary>
    /// Holds the same number as FASTEST, so casts between the two enums match.
    /// </summary>
    DEFAULT_QUALITY_HIDE = DeathDisplayUtil.U1GraphicQualityLevel.FASTEST,
}
