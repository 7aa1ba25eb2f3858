/*
 * Gives battle code local names for state IDs defined elsewhere, so each constant takes its value
 * straight from CSGSU2 or CSConstDefine.
 */
using WELRODEX;

/// <summary>
/// 单位简单状态ID，同CSGSU2.UNITSS_*
/// </summary>
public static class SIMPLE_STATE
{
    // 有此状态时命中特效换成目标自己的hit_efx
    public const int SHOW_HIT_EFT = CSGSU2.UNITSS_SHIELD_UP;
    /// <summary>
    /// ROOTED has the same value as UNITSS_CANT_MOVE, so either name tests the same state.
    /// </summary>
    public const int ROOTED = CSGSU2.UNITSS_CANT_MOVE;
}

/// <summary>
/// 同CSConstDefine.CS_SIMPLESTATE
/// </summary>
public enum SIMPLE_BUFF_STATE_TYPE
{
    SBST_INVISIBLE = CSConstDefine.CS_SIMPLESTATE.SIMPLESTATE_STEALTH,
}

/// <summary>
/// 同CSConstDefine.CS_SIMPLESTATE
/// </summary>
public static class BATTLE_CONST
{
    public static class SimpleUnitStateId
    {
        public const int Invisible = CSConstDefine.CS_SIMPLESTATE.SIMPLESTATE_STEALTH;
    }
}
