/*
 * Maps several naming schemes for unit states onto CSConst.CSBUS_* states, CSGSU2.UNITSS_* simple
 * states and a few CSGSU2.UNITSPS_* special states. Each constant must go to the check for its own
 * numbering. Several names share one value: STATE_TYPE_STUN, CS_SIMPLE_STATE_STABBED,
 * CS_SIMPLE_STATE_MOVETO_SPELL and UNIT_STATE.STUN all resolve to UNITSS_CANT_ACTION.
 */
namespace WELRODEX
{
    // 单位状态的几种叫法。状态（HasState）取 CSConst.CSBUS_*，简单状态（HasSimpleState）取 CSGSU2.UNITSS_*；
    // 表中没有的状态取表外的值（NO_STATE / NO_SIMPLE_STATE），读写都不生效。
    public static class STATE_TYPE
    {
        /// <summary>
        /// This is one past CSBUS_MAX, while NO_SIMPLE_STATE is UNITSS_MAX itself. For reference,
        /// CSTBConst sets unitStateSize to CSBUS_MAX and unitSimpleStateSize to UNITSS_MAX.
        /// </summary>
        public const int NO_STATE = CSConst.CSBUS_MAX + 1;
        public const int NO_SIMPLE_STATE = CSGSU2.UNITSS_MAX;

        public const int STATE_TYPE_NOT_TARGET_ABLE = CSGSU2.UNITSS_CANT_BE_TARGET;
        public const int STATE_TYPE_NOT_SELECTABLE = CSGSU2.UNITSS_CANT_BE_SELECTED;
        public const int STATE_TYPE_INVINCIBLE = CSGSU2.UNITSS_INVINCIBLE;
        public const int STATE_TYPE_STUN = CSGSU2.UNITSS_CANT_ACTION;
        public const int STATE_TYPE_BLIND = NO_SIMPLE_STATE;
    }

    public static class eSimpleState
    {
        public const int SS_LOCKED = CSGSU2.UNITSS_CANT_MOVE;
        public const int SS_BROKEN = CSGSU2.UNITSS_MIND_CTRL;
        public const int SS_UNBASHABLE = CSGSU2.UNITSS_IMMUBNE_CONTROL;
    }

    public static class SimpleState
    {
        public const int CS_SIMPLE_STATE_NOMOVE = CSGSU2.UNITSS_CANT_MOVE;
        public const int CS_SIMPLE_STATE_HEALTH_ABSORB = CSGSU2.UNITSS_HP_ABSORB;
        /// <summary>
        /// IMMUNE here means death immunity; it is the same value as
        /// CSEActionIndex.GAME_ACTION_OBJECT_DEATHPROTECT.
        /// </summary>
        public const int CS_SIMPLE_STATE_IMMUNE = CSGSU2.UNITSS_IMMUBNE_DEAD;
        public const int CS_SIMPLE_STATE_STABBED = CSGSU2.UNITSS_CANT_ACTION;
        /// <summary>
        /// Fake death is represented as cannot-be-targeted, the same value as
        /// STATE_TYPE.STATE_TYPE_NOT_TARGET_ABLE.
        /// </summary>
        public const int CS_SIMPLE_STATE_FAKE_DEATH = CSGSU2.UNITSS_CANT_BE_TARGET;
        public const int CS_SIMPLE_STATE_MOVETO_SPELL = CSGSU2.UNITSS_CANT_ACTION;
    }

    // 特殊状态（CSGSU2.UNITSPS_*）
    public static class eDamageType
    {
        public const int Bashed = CSGSU2.UNITSPS_STONE;
        public const int Isen = CSGSU2.UNITSPS_STUN;
    }

    public static class CSEActionIndex
    {
        public const int GAME_ACTION_GOD = CSGSU2.UNITSS_INVINCIBLE;
        /// <summary>
        /// This class mixes both placeholders: the buffer-immune name uses the state placeholder
        /// NO_STATE, and the three summon names use NO_SIMPLE_STATE.
        /// </summary>
        public const int GAME_ACTION_BUFFER_IMMUNE = STATE_TYPE.NO_STATE;
        public const int GAME_ACTION_OBJECT_DEATHPROTECT = CSGSU2.UNITSS_IMMUBNE_DEAD;
        public const int GAME_ACTION_SP_SUMMONMUNITION = STATE_TYPE.NO_SIMPLE_STATE;
        public const int GAME_ACTION_SP_SUMMON_NO_CAST_REPEL = STATE_TYPE.NO_SIMPLE_STATE;
        public const int GAME_ACTION_SUMMON_MUNITION_ATTACH = STATE_TYPE.NO_SIMPLE_STATE;
        public const int GAME_ACTION_SP_WHC_MINE = CSGSU2.UNITSS_MINE_DROPPER;
    }

    // CSSkillInstPool：ATTACK 为状态，其余为简单状态
    public static class UNIT_STATE
    {
        public const int ATTACK = CSConst.CSBUS_ATTACK;
        public const int INVINCIBLE = CSGSU2.UNITSS_INVINCIBLE;
        public const int SILENCE = CSGSU2.UNITSS_CANT_CAST_SKILL;
        public const int BLOCKED = CSGSU2.UNITSS_CANT_CAST_SKILL_HOLD;
        public const int STUN = CSGSU2.UNITSS_CANT_ACTION;
    }

    public static class FightingStateDef
    {
        /// <summary>
        /// Every name in this class has no state: the first three take NO_SIMPLE_STATE and the last
        /// three take NO_STATE.
        /// </summary>
        public const int DEAD = STATE_TYPE.NO_SIMPLE_STATE;
        public const int DISAPEAR = STATE_TYPE.NO_SIMPLE_STATE;
        public const int PURIFY = STATE_TYPE.NO_SIMPLE_STATE;
        public const int FREEZE = STATE_TYPE.NO_STATE;
        public const int ACTIVE = STATE_TYPE.NO_STATE;
        public const int CLOAKING = STATE_TYPE.NO_STATE;
    }

    public static class CSSubLuaDefine
    {
        /// <summary>
        /// These are operation codes, not states: gain and loss map to CSConst's buff add and
        /// remove operations.
        /// </summary>
        public const int LuaCS_SIMSTATE_OPT_GAIN = CSConst.BUFF_OP_ADD;
        public const int LuaCS_SIMSTATE_OPT_LOST = CSConst.BUFF_OP_REMOVE;
    }
}
