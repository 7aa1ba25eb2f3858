/*
 * Maps one unit flag, IS_DIE of FightingDefine.UnitSBool, to an enum value.
 */
using WELRODEX;

/// <summary>
/// 单位布尔属性ID（CSBattleUnit.GetBool），同FightingDefine.UnitSBool
/// </summary>
public enum MECDataFlagBit
{
    CB_IsDead = FightingDefine.UnitSBool.IS_DIE,
}
