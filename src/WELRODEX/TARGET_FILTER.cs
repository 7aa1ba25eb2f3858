/*
 * Maps several naming schemes for target-filter bits, teams, entry types, armor and object types
 * onto CSGSU2, CSConst and CSConstDefine numbers. Names with a library counterpart take its value,
 * and the rest take literals. FightingDefine nests re-exports of constants defined elsewhere in
 * these files, so a change to a source constant carries through to every alias.
 */
namespace WELRODEX
{
    // 技能目标筛选位，同 CSGSU2.SKILLTF_*
    public static class TARGET_FILTER
    {
        public const int TF_EFILTER_ME = CSGSU2.SKILLTF_MYSELF;
        public const int TF_EFILTER_ENEMIES = CSGSU2.SKILLTF_TEAMMATE;
        public const int TF_FILTER_HERO = CSGSU2.SKILLTF_UNIT;
        public const int TF_FILTER_SUMMON = CSGSU2.SKILLTF_BUILDING;
        public const int TF_FILTER_HQ = CSGSU2.SKILLTF_GROUND;
        public const int TF_FILTER_MONSTER = CSGSU2.SKILLTF_AIR;
        public const int TF_FILTER_BOSS = CSGSU2.SKILLTF_SUMMON;
        public const int TF_EFILTER_TARGET_EXTEND = CSGSU2.SKILLTF_ENEMY;
        public const int TF_MULTSELECT_AND_SELF_FIRST = CSGSU2.SKILLTF_UNIT_NEUTRAL;
        /// <summary>
        /// The TF_ARMOR_FILTER_* names carry the race flags mechanical, biology, deva, mortal and
        /// beast, the same groups that CSEUnitLabel uses on the unit side.
        /// </summary>
        public const int TF_ARMOR_FILTER_HERO = CSGSU2.SKILLTF_UNIT_MECHANICAL;
        public const int TF_ARMOR_FILTER_SUMMON = CSGSU2.SKILLTF_UNIT_BIOLOGY;
        public const int TF_ARMOR_FILTER_MALE_END = CSGSU2.SKILLTF_UNIT_DEVA;
        public const int TF_ARMOR_FILTER_FEMALE_END = CSGSU2.SKILLTF_UNIT_MORTAL;
        public const int TF_ARMOR_FILTER_ORGANIC = CSGSU2.SKILLTF_UNIT_BEAST;
        public const int TF_EFILTER_SAME_PLAYER = CSGSU2.SKILLTF_UNIT_PET;
    }

    // 格子里单位的 unitFilter 位（CSConstDefine.CSBATTLEUNIT_HITTYPE），与 TARGET_FILTER 一一对应
    public static class UNIT_FILTER
    {
        /// <summary>
        /// The first five names are hit-type classes, and the last five are armor and race hit
        /// types taken from the nested CSBATTLEUNIT_HITTYPE.
        /// </summary>
        public const int UF_FILTER_HERO = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_UNIT;
        public const int UF_FILTER_SUMMON = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_BUILDING;
        public const int UF_FILTER_HQ = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_GROUND;
        public const int UF_FILTER_MONSTER = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_AIR;
        public const int UF_FILTER_BOSS = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_BOSS;
        public const int UF_ARMOR_FILTER_HERO = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_OUTERARMOR;
        public const int UF_ARMOR_FILTER_SUMMON = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_SPIRITARMOR;
        public const int UF_ARMOR_FILTER_MALE_END = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_RACE1;
        public const int UF_ARMOR_FILTER_FEMALE_END = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_RACE2;
        public const int UF_ARMOR_FILTER_ORGANIC = CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_RACE3;
    }

    // 第二组筛选位，同 CSGSU2.SKILLTF2_*；表外的取 4096 起的位
    public static class TARGET_FILTER2
    {
        public const int TARGET_FILTER_NOT_SELF = CSGSU2.SKILLTF2_UNIT_NOT_ME;
        public const int TARGET_FILTER_NOT_SAME_RESID = CSGSU2.SKILLTF2_UNIT_NOT_SAME_UNIT;
        public const int TARGET_FILTER_FIGHT_UNIT = CSGSU2.SKILLTF2_UNIT_NOT_SUPPORT_UNIT;
        /// <summary>
        /// The literal bits double at each step from 4096 to 1048576, nine in all, so each can be
        /// tested alone with &amp;. For example, a mask of 4096 | 16384 = 20480 asks for both
        /// not-mechanical and not-invincible.
        /// </summary>
        public const int TARGET_FILTER_NOT_MECHANICAL = 4096;
        public const int TARGET_FILTER_NOT_ORGANIC = 8192;
        public const int TARGET_FILTER_NOT_INVINCIBLE = 16384;
        public const int TARGET_FILTER_NO_BUFF_ID = 32768;
        public const int TARGET_FILTER_NO_BUFF_ID_EXT = 65536;
        public const int TARGET_FILTER_HAS_BUFF_TYPE_EXT = 131072;
        public const int TARGET_FILTER_UNIT_TYPE_SOLDIER = 262144;
        public const int TARGET_FILTER_UNIT_TYPE_SOLDIER_CROSS = 524288;
        public const int TARGET_FILTER_UNIT_TYPE_TEMP_CARD = 1048576;
    }

    public static class Defines
    {
        public static class TargetFilter
        {
            /// <summary>
            /// This is the same bit as TARGET_FILTER.TF_EFILTER_TARGET_EXTEND, which is
            /// CSGSU2.SKILLTF_ENEMY.
            /// </summary>
            public const int TARGET_ENEMY = TARGET_FILTER.TF_EFILTER_TARGET_EXTEND;
        }
    }

    // 阵营位，同 CSConst.CSTEAMIDX_*；后三个与 unitType 比较
    public static class BATTLE_TEAM
    {
        public const int BT_PLAYER1 = CSConst.CSTEAMIDX_RED;
        public const int BT_PLAYER2 = CSConst.CSTEAMIDX_BLUE;
        public const int BT_PVE_NEUTRAL = CSConst.CSTEAMIDX_NEUTRAL;
        /// <summary>
        /// These are separate bits, so one value can carry several of them; for example, 512 | 1024
        /// = 1536.
        /// </summary>
        public const int BT_PICK5 = 512;
        public const int BT_REVERSI = 1024;
        public const int BT_SPECIAL = 2048;
    }

    public static class ENTRY_TYPE
    {
        public const int ET_FIELD = CSConst.CSTEAMIDX_NEUTRAL;
        /// <summary>
        /// Two team values ORed together, so a test with &amp; matches a unit on either the red
        /// team or the blue team.
        /// </summary>
        public const int ET_FIELD_TARGET = CSConst.CSTEAMIDX_RED | CSConst.CSTEAMIDX_BLUE;
    }

    // 护甲类型位，同 CSGSU2.ARMT_*
    public static class ARMOR_TYPE
    {
        public const int ARMOR_TYPE_MECHANICAL = CSGSU2.ARMT_MECHANICAL;
        public const int ARMOR_TYPE_ORGANIC = CSGSU2.ARMT_BIOLOGICAL;
    }

    // 对象类型，同 CSConst.OBJ_TYPE_*
    public static class BATTLE_OBJ_TYPE
    {
        public const int BOT_UNIT = CSConst.OBJ_TYPE_BATTLEUNIT;
        /// <summary>
        /// The obstacle name maps to the battle-instance object type.
        /// </summary>
        public const int BOT_OBSTACLE = CSConst.OBJ_TYPE_BATTLE_INST;
    }

    public static class CSEBattleObjType
    {
        public const int CSEOT_UNIT = CSConst.OBJ_TYPE_BATTLEUNIT;
    }

    public static class CSBattleMgr
    {
        public static class BattleObjType
        {
            public const int SPELL_FIELD = CSConst.OBJ_TYPE_SPELL_FIELD;
        }
    }

    public static class CSBUCTargetType
    {
        public static class TargetType
        {
            /// <summary>
            /// Literal codes 1 and 2, not drawn from any library table.
            /// </summary>
            public const int Useless = 1;
            public const int UnSelectable = 2;
        }
    }

    public static class CSECharacterType
    {
        /// <summary>
        /// The only character type named here maps to the small-unit type.
        /// </summary>
        public const int Character = CSGSU2.UNITTYPE_SMALL_UNIT;
    }

    public static class CSEUnitToolID
    {
        public const int UNIT_ID_YUQING = -1;
    }

    public static class FightingDefine
    {
        public static class UnitAttr
        {
            /// <summary>
            /// The WELRODEX. prefix is needed because this nested class is also called UnitAttr and
            /// would otherwise hide the outer class.
            /// </summary>
            public const int TEAMIDX = WELRODEX.UnitAttr.TEAMIDX;
            public const int SKILL_RANGE = WELRODEX.UnitAttr.SKILL_RANGE;
            public const int VISION = WELRODEX.UnitAttr.VISION;
            public const int UNITTYPE = WELRODEX.UnitAttr.UNITTYPE;
            public const int UNATTACK = WELRODEX.UnitAttr.UNATTACK;
            public const int BeenAttackedPriority = WELRODEX.UnitAttr.BeenAttackedPriority;
        }

        // CSBUCDataUtil 的 CS_PRO 号；表中没有的取空槽 CS_PRO_MAX
        public static class UnitSBool
        {
            /// <summary>
            /// Both flags use CS_PRO_MAX, so IS_DIE and NOPURIFY share that one slot.
            /// </summary>
            public const int IS_DIE = CSConst.CS_PRO_MAX;
            public const int NOPURIFY = CSConst.CS_PRO_MAX;
        }

        public static class UnitState
        {
            /// <summary>
            /// Takes STATE_TYPE.NO_STATE, the placeholder for states with no CSBUS_* number.
            /// </summary>
            public const int INVISIBLE = STATE_TYPE.NO_STATE;
        }

        public static class Attr
        {
            public const int SKILL_RANGE_FOR_BUILDING = WELRODEX.Attr.SKILL_RANGE_FOR_BUILDING;
            public const int SKILL_RANGE_FOR_OBSTACLE = WELRODEX.Attr.SKILL_RANGE_FOR_OBSTACLE;
        }

        public static class FilterType
        {
            /// <summary>
            /// A cast is needed because enum members do not convert to int implicitly; UT_BUILDING
            /// therefore equals CSConst.UNIT_TYPE_BUILDING, and BUILDING_OBSTACLE is 256.
            /// </summary>
            public const int UT_BUILDING = (int)WELRODEX.FilterType.UT_BUILDING;
            public const int BUILDING_OBSTACLE = (int)WELRODEX.FilterType.BUILDING_OBSTACLE;
        }

        public static class ENTRY_TYPE
        {
            /// <summary>
            /// The prefix is needed for the same reason as above: the nested ENTRY_TYPE hides
            /// WELRODEX.ENTRY_TYPE.
            /// </summary>
            public const int ET_FIELD = WELRODEX.ENTRY_TYPE.ET_FIELD;
        }
    }
}
