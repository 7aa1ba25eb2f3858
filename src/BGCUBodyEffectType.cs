/// <summary>
/// 身体特效类型（OnBodyEffectStart/OnBodyEffectStop的bodyEfxType）
/// </summary>
public enum BGCUBodyEffectType
{
    RESET = 1,
    FADEOUT = 2,
    CHANGE_TEXTURE = 3,
    BURNDOWN = 4,
    CHANGE_MAT = 6,
    FLICKER = 7,
    SHINE = 8,
    ANIMATION = 9,
    CHANGE_MAT_PROPERTY = 10,
    /// <summary>
    /// END is the type a BGCUEffectEventHandler holds until its subclass constructor sets its own.
    /// </summary>
    END = 11,
}

/// <summary>
/// 同BGCUBodyEffectType
/// </summary>
public enum EBodyEfxType
{
    /// <summary>
    /// Both members reuse the numbers of BGCUBodyEffectType, so a cast between the two enums keeps
    /// its meaning.
    /// </summary>
    EBFT_FadeOut = BGCUBodyEffectType.FADEOUT,
    EBFT_BurnDown = BGCUBodyEffectType.BURNDOWN,
}
