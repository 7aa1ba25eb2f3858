// RedirectParticleDirection 的状态
public enum RPDState
{
    /// <summary>
    /// Members keep declaration order, so as integers InActive is 0 and Dead is 7.
    /// </summary>
    InActive,
    Active,
    WillDisappear,
    Disappearing,
    Disappeared,
    WillDie,
    Dying,
    Dead
}
