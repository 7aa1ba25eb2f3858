/// <summary>
/// 隐身状态，与BGCUInvisibilityEfxRenderer.STATE_*同值
/// </summary>
public enum BGCUInvisibilityState
{
    /// <summary>
    /// Numbering starts at 1, so a zero value matches no state.
    /// </summary>
    CanFind = 1,
    Invisib = 2,
    NoIvlisb = 3,
}
