/*
 * Maps several naming schemes for unit attribute numbers, unit labels and flags onto the CSGSU2
 * and CSConst constants, so code written against any of these names reads and writes the same
 * attribute slots. Most entries are plain aliases, and several names share one slot; the team
 * index, for example, appears under many names across these classes. Names with no slot resolve to
 * CSEUnitAttr.NO_ATTR, or to CSConst.CS_PRO_MAX in the flag groups. CSEUnitAttr also wraps an
 * attribute number in a struct that converts to and from int, so the wrapper and the raw number
 * can be used interchangeably at call sites.
 */
namespace WELRODEX
{
    // 单位属性号的几种叫法，同 CSGSU2.CSATTR_*（Lua 属性表 / CSAttrContainer 的下标）。
    // 表中没有的属性取 NO_ATTR（CSATTR_NONE 之外的空槽 0 号，读出 0）。
    public struct CSEUnitAttr
    {
        /// <summary>
        /// The attribute number is held unchanged and the struct does no range check, so any int,
        /// including NO_ATTR, can be wrapped; a default-constructed value holds 0.
        /// </summary>
        private readonly int mID;

        /// <summary>
        /// Private, so a wrapper is made only through the explicit int cast below.
        /// </summary>
        private CSEUnitAttr(int id)
        {
            mID = id;
        }

        /// <summary>
        /// Explicit, so a bare int does not silently become an attribute; callers write
        /// (CSEUnitAttr)id.
        /// </summary>
        public static explicit operator CSEUnitAttr(int id)
        {
            return new CSEUnitAttr(id);
        }

        /// <summary>
        /// Implicit, so a CSEUnitAttr can be passed straight to anything that indexes attributes by
        /// int; (int)(CSEUnitAttr)5 gives back 5.
        /// </summary>
        public static implicit operator int(CSEUnitAttr attr)
        {
            return attr.mID;
        }

        /// <summary>
        /// Because many names below take this one value, code cannot tell them apart by number; for
        /// example, CSEUNIT_ATTR_RACE == CSEUNIT_ATTR_USE_VALUE, and reads and writes through
        /// either name hit the same slot.
        /// </summary>
        public const int NO_ATTR = CSGSU2.CSATTR_NONE;

        public const int CSEUNIT_ATTR_HP = CSGSU2.CSATTR_HP;
        public const int CSEUNIT_ATTR_HP_MAX = CSGSU2.CSATTR_HP_MAX;
        /// <summary>
        /// The mapping goes by number, not by name: damage is ATK, armor is DEF and blood is
        /// VAMP_LVL, so check the CSGSU2 side before reusing a name. A change to a CSGSU2 value
        /// moves every alias with it.
        /// </summary>
        public const int CSEUNIT_ATTR_DMG = CSGSU2.CSATTR_ATK;
        public const int CSEUNIT_ATTR_ARMOR = CSGSU2.CSATTR_DEF;
        public const int CSEUNIT_ATTR_CRITICAL = CSGSU2.CSATTR_CRI;
        public const int CSEUNIT_ATTR_CRITICAL_RESISTANCE = CSGSU2.CSATTR_CRI_DEF;
        public const int CSEUNIT_ATTR_BLOOD = CSGSU2.CSATTR_VAMP_LVL;
        public const int CSEUNIT_ATTR_DODGE_ATT = CSGSU2.CSATTR_DODGE;
        public const int CSEUNIT_ATTR_HIT = CSGSU2.CSATTR_HIT;
        /// <summary>
        /// Camp and magician ID resolve to the team index and the owning player index; the same two
        /// slots are aliased again in eUnitAttr, UnitAttr, AttrIDDef and E_UNIT_ATTR.
        /// </summary>
        public const int CSEUNIT_ATTR_CAMP = CSGSU2.CSATTR_TEAM_IDX;
        public const int CSEUNIT_ATTR_MAGICIAN_ID = CSGSU2.CSATTR_OWN_PLAYER_IDX;
        public const int CSEUNIT_ATTR_HURT_UP = CSGSU2.CSATTR_HURT_INC;
        public const int CSEUNIT_ATTR_HURT_REDUC = CSGSU2.CSATTR_HURT_DEC;
        public const int CSEUNIT_ATTR_DMGRED_PERCENT = CSGSU2.CSATTR_DEF_P;
        public const int CSEUNIT_ATTR_MAGICDMGRED_PERCENT = CSGSU2.CSATTR_MDEF_P;
        public const int CSEUNIT_ATTR_IMPACT_EXP = CSGSU2.CSATTR_HP_ABSORB_MUL;
        /// <summary>
        /// This is a literal slot number rather than a CSGSU2 name, so it does not follow changes
        /// to CSGSU2's numbering.
        /// </summary>
        public const int CSEUNIT_ATTR_LUA_TRD_LABEL0 = 8;
        public const int CSEUNIT_ATTR_LAST_OUT_DMG_OBJIDX = CSGSU2.CSATTR_LAST_ATTACKER_PLAYER_BY_UNIT;
        public const int CSEUNIT_ATTR_LAST_OUT_DMG_OBJID = CSGSU2.CSATTR_LAST_ATTACKER_RES_ID;
        /// <summary>
        /// Every name from here to the end of the struct resolves to NO_ATTR.
        /// </summary>
        public const int CSEUNIT_ATTR_DODGE_DECREASE = NO_ATTR;
        public const int CSEUNIT_ATTR_MINDAMAGE = NO_ATTR;
        public const int CSEUNIT_ATTR_IS_REPEL_TIMEOUT = NO_ATTR;
        public const int CSEUNIT_ATTR_MURDERER_PLAYER = NO_ATTR;
        public const int CSEUNIT_ATTR_BUFF_REFACTOR_VAL = NO_ATTR;
        public const int CSEUNIT_ATTR_SKILL_REFACTOR_VAL = NO_ATTR;
        public const int CSEUNIT_ATTR_RACE = NO_ATTR;
        public const int CSEUNIT_ATTR_USE_VALUE = NO_ATTR;
    }

    public static class CSBUCLuaSharedWrap
    {
        // 施法者的克制属性 1..7 + DIF = CSGSU2.EFFECT_ATTR_3RD_HURT_*_INC
        public const int ATTR_LUA_TRD_ATTR_DIF = 49;
    }

    // 单位标签：与七种克制属性对应的 unitFilter 位（CSGSU2.UNITTF_*）
    public static class CSEUnitLabel
    {
        /// <summary>
        /// Each label takes the matching CSGSU2.UNITTF_* value. The same five race groups (beast,
        /// mortal, deva, mechanical, biology) appear on the skill side as the
        /// TARGET_FILTER.TF_ARMOR_FILTER_* names.
        /// </summary>
        public const int ALT_KEN = CSGSU2.UNITTF_UNIT_BEAST;
        public const int ALT_PENGYOU = CSGSU2.UNITTF_UNIT_MORTAL;
        public const int ALT_CG = CSGSU2.UNITTF_UNIT_DEVA;
        public const int ALT_WHC = CSGSU2.UNITTF_UNIT_MECHANICAL;
        public const int ALT_STONE = CSGSU2.UNITTF_UNIT_BIOLOGY;
        public const int ALT_SNOWBALL = CSGSU2.UNITTF_GROUND_DAMAGE;
        public const int ALT_MAGICSTON = CSGSU2.UNITTF_AIR_DAMAGE;
    }

    public static class eUnitAttr
    {
        /// <summary>
        /// TEAM_IDX, TEAMATTR and TEAMID are the same number, so all three read one slot.
        /// </summary>
        public const int HP = CSGSU2.CSATTR_HP;
        public const int TEAM_IDX = CSGSU2.CSATTR_TEAM_IDX;
        public const int TEAMATTR = CSGSU2.CSATTR_TEAM_IDX;
        public const int TEAMID = CSGSU2.CSATTR_TEAM_IDX;
        public const int RADIUS = CSGSU2.CSATTR_RADIUS;
        public const int SUMMON_UNIT_BY_OTHER_UNIT = CSEUnitAttr.NO_ATTR;
        public const int KILLER_SPELL_OWNER_ID = CSGSU2.CSATTR_LAST_ATTACKER_PLAYER_BY_UNIT;
    }

    public static class E_UNIT_ATTR
    {
        /// <summary>
        /// This is the attribute count; CSTBConst.unitAttrSize takes the same value as the length
        /// of the shared attribute array.
        /// </summary>
        public const int UNIT_ATTR_MAX = CSGSU2.CSATTR_MAX;
        public const int UNIT_ATTR_PLAYER_IDX_LUA = CSGSU2.CSATTR_OWN_PLAYER_IDX;
    }

    public static class EBattleUnitAttr
    {
        public const int BUA_MoveBlockType = CSGSU2.CSATTR_MOVE_BLOCK_TYPE;
        public const int BUA_TargetType = CSGSU2.CSATTR_TARGET_TYPE;
        public const int BUA_AiFilter = CSGSU2.CSATTR_AI_TARGET_FILTER;
        /// <summary>
        /// BUA_Map_AttackType reads the team index, and the last two names have no slot.
        /// </summary>
        public const int BUA_Map_AttackType = CSGSU2.CSATTR_TEAM_IDX;
        public const int BUA_FlyHeight = CSEUnitAttr.NO_ATTR;
        public const int BUA_KillerTeamSkillCode = CSEUnitAttr.NO_ATTR;
    }

    public static class CSBAttrDef
    {
        public const int CS_BATTLE_ATTR_CUR_HP = CSGSU2.CSATTR_HP;
        public const int CS_BATTLE_ATTR_CUR_HP_ADD = CSGSU2.CSATTR_CURE_ADD_MUL;
        public const int CS_BATTLE_ATTR_HEALTH_ABSORB = CSGSU2.CSATTR_HP_ABSORB_MUL;
        public const int CS_BATTLE_ATTR_KILLER_PLAYER_ID = CSGSU2.CSATTR_LAST_ATTACKER_PLAYER_BY_UNIT;
        /// <summary>
        /// This name belongs to the CS_PRO numbering, which the CSBUC_ATTR note ties to GetBool,
        /// not to the attribute numbering used by the other names in this class.
        /// </summary>
        public const int CS_BATTLE_ATTR_STAY_TIME = CSConst.CS_PRO_STABBED_TIME;
        public const int CS_BATTLE_ATTR_PLAYER_NUM = CSEUnitAttr.NO_ATTR;
        public const int CS_BATTLE_ATTR_SAVED_SCALE = CSGSU2.CSATTR_TMP_ATTR;
        public const int CS_BATTLE_ATTR_WIDTH = CSGSU2.CSATTR_RADIUS;
    }

    public static class UnitAttr
    {
        public const int TEAMIDX = CSGSU2.CSATTR_TEAM_IDX;
        public const int SKILL_RANGE = CSGSU2.CSATTR_SKILL_RANGE;
        public const int VISION = CSGSU2.CSATTR_VISION_RANGE;
        public const int UNITTYPE = CSGSU2.CSATTR_TARGET_TYPE;
        public const int UNATTACK = CSEUnitAttr.NO_ATTR;
        public const int BeenAttackedPriority = CSEUnitAttr.NO_ATTR;
        public const int enumUnitAttrAttackSpeedMod = CSGSU2.CSATTR_ASPD;
        /// <summary>
        /// This name also resolves to the team index, the same as TEAMIDX.
        /// </summary>
        public const int enumUnitAttrCellPartitionTable = CSGSU2.CSATTR_TEAM_IDX;
    }

    public static class UNIT_ATTR
    {
        /// <summary>
        /// COOLDOWN maps to ASPD_MUL2 and COOLDOWN_SPEED maps to COOLDOWN_SPD, so the two names
        /// refer to different slots.
        /// </summary>
        public const int COOLDOWN = CSGSU2.CSATTR_ASPD_MUL2;
        public const int COOLDOWN_SPEED = CSGSU2.CSATTR_COOLDOWN_SPD;
        public const int LEVEL = CSGSU2.CSATTR_LEVEL;
        public const int ROLE_ID = CSGSU2.CSATTR_OWN_PLAYER_IDX;
        public const int ATTCK_RANGE = CSGSU2.CSATTR_LONG_SKILL_RANGE_ADD;
        public const int IS_SKILL_BAN = CSEUnitAttr.NO_ATTR;
        public const int IS_HERO_SKILL = CSGSU2.CSATTR_CUR_HERO_SKILL_IDX;
        public const int IS_LIVE_SKILL = CSEUnitAttr.NO_ATTR;
    }

    public static class AttrIDDef
    {
        public const int TEAMIDX = CSGSU2.CSATTR_TEAM_IDX;
        public const int PLAYERIDX = CSGSU2.CSATTR_OWN_PLAYER_IDX;
        /// <summary>
        /// Here HP is the maximum HP and CURRENT_HP is the current value. This is unlike
        /// eUnitAttr.HP and CSEUnitAttr.CSEUNIT_ATTR_HP, which both refer to current HP.
        /// </summary>
        public const int HP = CSGSU2.CSATTR_HP_MAX;
        public const int CURRENT_HP = CSGSU2.CSATTR_HP;
        public const int RADIUS = CSGSU2.CSATTR_RADIUS;
        public const int SKILL_RANGE = CSGSU2.CSATTR_SKILL_RANGE;
        public const int EXTRA_SKILL_RANGE = CSGSU2.CSATTR_LONG_SKILL_RANGE_ADD;
        public const int VISION = CSGSU2.CSATTR_VISION_RANGE;
        public const int UNIT_TYPE = CSGSU2.CSATTR_TARGET_TYPE;
        public const int MULTI_TARGET_RINGS = CSEUnitAttr.NO_ATTR;
        public const int PURIFY = CSEUnitAttr.NO_ATTR;
        public const int MOREHATE = CSGSU2.CSATTR_CURRENT_HATRID;
        public const int STEALTH = CSEUnitAttr.NO_ATTR;
        public const int INVISION = CSEUnitAttr.NO_ATTR;
    }

    public static class Attr
    {
        public const int SKILL_EXTRA_RINGS = CSEUnitAttr.NO_ATTR;
        /// <summary>
        /// The building range and the obstacle range map to CSGSU2's ground and air skill ranges;
        /// FightingDefine.Attr re-exports these two.
        /// </summary>
        public const int SKILL_RANGE_FOR_BUILDING = CSGSU2.CSATTR_SKILL_RANGE_GROUND;
        public const int SKILL_RANGE_FOR_OBSTACLE = CSGSU2.CSATTR_SKILL_RANGE_AIR;
    }

    public static class CSAttributeEnum
    {
        public const int UNIT_RADIUS = CSGSU2.CSATTR_RADIUS;
        /// <summary>
        /// UNIT_POINT_RADIUS is the block radius, which is a different slot from UNIT_RADIUS.
        /// </summary>
        public const int UNIT_POINT_RADIUS = CSGSU2.CSATTR_BLOCK_RADIUS;
        public const int MOVE_SPEED = CSGSU2.CSATTR_MSPD;
        public const int MOVE_ACCELERATION = CSGSU2.CSATTR_ACC;
        public const int UNIT_SEPARATION = CSEUnitAttr.NO_ATTR;
    }

    /// <summary>
    /// This class mixes four numberings: attribute numbers, a CSConst state (CSBUS_DEAD), a CSGSU2
    /// simple state, and a CSConst blackboard pin. Each constant is meaningful only with the
    /// accessor for its own numbering.
    /// </summary>
    public static class CSBUFunctionDefine
    {
        public const int CS_BUFUNC_BTL_PROP_RADIUS = CSGSU2.CSATTR_RADIUS;
        public const int CS_BUFUNC_BTL_PROP_SPEED = CSGSU2.CSATTR_MSPD;
        public const int CS_BUFUNC_BTL_PROP_TEAM = CSGSU2.CSATTR_TEAM_IDX;
        public const int CS_BUFUNC_BTL_PROP_ATTACK_RANGE = CSGSU2.CSATTR_SKILL_RANGE;
        public const int CS_BUFUNC_STATE_DEAD = CSConst.CSBUS_DEAD;
        public const int CS_BUFUNC_STATE_SILENT_NO_MAGIC = CSGSU2.UNITSS_BAN_MANUAL_SKILL;
        public const int CS_BUFUNC_SHARE_BLACKBOARD_INDEX_PLAYER_MANUAL_SKILL_FADE_IN = CSConst.PIN_UNIT_MANUALSKILLREADY;
    }

    // CSA 前缀：GetVal / GetUnitAttr 取属性号，GetBool 取 CS_PRO 号（CSBUCDataUtil）
    public static class CSBUC_ATTR
    {
        /// <summary>
        /// CA_IS_REVERT reads the team index.
        /// </summary>
        public const int CA_IS_REVERT = CSGSU2.CSATTR_TEAM_IDX;
        public const int CA_GROUP_UNIT_RADIUS = CSGSU2.CSATTR_RADIUS;
        public const int CA_BULLET_RADIUS = CSGSU2.CSATTR_BLOCK_RADIUS;
        public const int CA_HP = CSGSU2.CSATTR_HP;
        public const int CA_MAX_HP = CSGSU2.CSATTR_HP_MAX;
        public const int CA_INVISIBLE = CSEUnitAttr.NO_ATTR;
        /// <summary>
        /// CA_INVISIBLE and CA_IS_INVISIBLE use different numberings: the first is an attribute
        /// number with no slot, and the second is a CS_PRO flag.
        /// </summary>
        public const int CA_IS_INVISIBLE = CSConst.CS_PRO_INVISIBLE;
        /// <summary>
        /// Both names use CS_PRO_MAX, the same empty flag slot that FightingDefine.UnitSBool uses.
        /// </summary>
        public const int CA_BUFFER_IS_NULL = CSConst.CS_PRO_MAX;
        public const int CA_HAS_108_BUFF = CSConst.CS_PRO_MAX;
    }
}
