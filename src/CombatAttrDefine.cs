/*
 * Three enums give CSGSU2 attribute ids other names, so each member's value is the CSGSU2
 * constant.
 */
using WELRODEX;

// 血条读单位属性用的几种叫法，同 CSGSU2.CSATTR_*（BattleLogicUtil.GetUnitAttr / GetUnitInt 的下标）。
public class CombatAttrDefine
{
    public enum eCombatAttr
    {
        Health = CSGSU2.CSATTR_HP,
        MaxHealth = CSGSU2.CSATTR_HP_MAX,
    }
}

public enum EUnitAttr
{
    Health = CSGSU2.CSATTR_HP,
}

public enum EUnitInt
{
    /// <summary>
    /// Same id as eCombatAttr.MaxHealth; either one casts to CSATTR_HP_MAX.
    /// </summary>
    HitPointsMax = CSGSU2.CSATTR_HP_MAX,
}
