/*
 * Both classes hold only const ints, so each name is a compile-time constant that can serve as a
 * switch case label. The two classes share no state.
 */
using WELRODEX;

// 护甲类型位（CSCUnitSDesc.armor_type），同 CSGSU2.ARMT_*
public static class CSCArmorTypeDesc
{
    public const int OUTERARMOR = CSGSU2.ARMT_HEAVY;
    public const int SPIRITARMOR = CSGSU2.ARMT_PSIONIC;
    public const int MAGICARMOR = CSGSU2.ARMT_ROBOTIC;
}

// 单位种类（CSCUnitSDesc.unit_type），同 CSGSU2.UNITTYPE_*
public static class CSCEUNITCATETYPE
{
    public const int SOLDIERUNIT = CSGSU2.UNITTYPE_SMALL_UNIT;
    public const int BOSSUNIT = CSGSU2.UNITTYPE_BIG_UNIT;
    public const int ELITEANIMAL = CSGSU2.UNITTYPE_MID_UNIT;
    public const int NORMALANIMAL = CSGSU2.UNITTYPE_NPC_UNIT;
    public const int RAREANIMAL = CSGSU2.UNITTYPE_GATHER_UNIT_GRASS;
}
