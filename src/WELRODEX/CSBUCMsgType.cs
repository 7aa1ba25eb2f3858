/*
 * Gathers alias constants for battle-unit component message numbers, each grouped under the class
 * and member names some caller spells them with. Each entry either equals a CSConst.CSBUMSG_*
 * value or is CSBUMSG_MAX plus a small offset. Taken together with CS_BUC_MSG in CSConstDefine,
 * offsets +1 through +21 each appear exactly once, so the next unused one is +22. Because several
 * aliases share one value, a switch that uses two of them as separate cases will not compile.
 */
namespace WELRODEX
{
    // 组件消息号的几种叫法，同 CSConst.CSBUMSG_*；没有对应消息的取 CSBUMSG_MAX 之后的值（无人发送）
    public static class CSBUCMsgType
    {
        public const int UNIT_TARGET_CHG = CSConst.CSBUMSG_TARGET_CHG;
        public const int UNIT_DIE = CSConst.CSBUMSG_UNIT_DEAD;
        public const int UNIT_MS_END_MOVE = CSConst.CSBUMSG_MOVE_END;
        public const int UNIT_MS_BEGIN_MOVE = CSConst.CSBUMSG_MOVE_BEGIN;
        public const int UNIT_SIMPLE_STATE_CHG = CSConst.CSBUMSG_SIMPLE_STATE_OP;
        public const int UNIT_MU_BEGAN = CSConst.CSBUMSG_ATTACK_BEGIN;
        public const int UNIT_MU_END = CSConst.CSBUMSG_ATTACK_END;
        /// <summary>
        /// Only the start of a transfer is aliased, so there is no alias here for its end.
        /// </summary>
        public const int UNIT_TRANSFERAL_CHG = CSConst.CSBUMSG_TRANSFER_BEGIN;
        public const int UNIT_COUNT_ATK_SPEED = CSConst.CSBUMSG_MAX + 1;
        public const int UNIT_SKILL_FORBID_CHG = CSConst.CSBUMSG_MAX + 2;
        public const int UNIT_SKILL_EX_FORBID_CHG = CSConst.CSBUMSG_MAX + 3;
        public const int UNIT_SKILL_FORBID_CLEAR_CHG = CSConst.CSBUMSG_MAX + 4;
        public const int UNIT_SKILL_INTERRUPTED = CSConst.CSBUMSG_MAX + 5;
        public const int UNIT_CHASE_PAUSE = CSConst.CSBUMSG_MAX + 6;
        public const int UNIT_MS_CHASE_BEGAN = CSConst.CSBUMSG_MAX + 7;
        public const int UNIT_NULLIFIED_CHG = CSConst.CSBUMSG_MAX + 8;
        public const int UNIT_REFRESH_SUMMONS = CSConst.CSBUMSG_MAX + 9;
    }

    public static class CSBUCMessage
    {
        /// <summary>
        /// Same value as CSBUCMsgType.UNIT_DIE, CS_MSG.BUC_SKILL_INST_ON_DEATH and
        /// FIGHTING_COMMON_MSG.UNIT_DEAD, so all four match one message.
        /// </summary>
        public const int MSG_WORLD_UNIT_DIE = CSConst.CSBUMSG_UNIT_DEAD;
        public const int BUC_MSG_UNITEXIT = CSConst.CSBUMSG_MAX + 10;
        public const int MSG_PATCH_PLAYER_SD_INFO = CSConst.CSBUMSG_MAX + 11;
    }

    public static class BUCMsgID
    {
        /// <summary>
        /// ADD_ATTR_VAL and CSBUMsgType.CS_BUC_MSG_ATTR_ADD are the same number, and so are the two
        /// temporary-attribute entries.
        /// </summary>
        public const int ADD_ATTR_VAL = CSConst.CSBUMSG_ATTR_CHG;
        public const int ADD_ATTR_VAL_BUFF = CSConst.CSBUMSG_ATTR_CHG_TMP;
        public const int SHIEL_ADD = CSConst.CSBUMSG_SHILD_ADD;
        public const int SKILL_MOVE = CSConst.CSBUMSG_SKILL_MOVE;
    }

    public static class CSBUMsgType
    {
        public const int CS_BUC_MSG_ATTR_ADD = CSConst.CSBUMSG_ATTR_CHG;
        public const int CS_BUC_MSG_ATTR_CHG_TMP = CSConst.CSBUMSG_ATTR_CHG_TMP;
    }

    public static class LuaTextForCS
    {
        public const int LuaCSEID_ATTACK_BEGIN = CSConst.CSBUMSG_ATTACK_BEGIN;
        public const int LuaCSEID_SKILL_BREAK = CSConst.CSBUMSG_SKILL_BREAK;
    }

    public static class CSBattleMsgDefine
    {
        public const int CS_BATTLE_MSG_PLAYER_CAST_UNIT_SKILL = CSConst.CSBUMSG_PLAYER_CAST_UNITSKILL;
        public const int CS_BATTLE_MSG_UNIT_MANUAL_SKILL_RELEASE = CSConst.CSBUMSG_UNIT_CAST_MANUALSKILL;
    }

    public static class CS_MSG
    {
        public const int BUC_SKILL_INST_ON_DEATH = CSConst.CSBUMSG_UNIT_DEAD;
        public const int BUC_SKILL_INST_WEAPON_CHANGED = CSConst.CSBUMSG_WEAPON_CHGED;
        /// <summary>
        /// The offsets in this class are not in member order: +17, +18, +19, then +12 and +13. The
        /// gap +14 to +16 is taken by FIGHTING_COMMON_MSG.
        /// </summary>
        public const int BUC_SKILL_INST_HAND_INJURED = CSConst.CSBUMSG_MAX + 17;
        public const int BUC_SKILL_INST_ON_STUN = CSConst.CSBUMSG_MAX + 18;
        public const int BUC_SKILL_INST_ENTER_MANUAL_SKILL = CSConst.CSBUMSG_MAX + 19;
        public const int BUC_SKILL_INST_LIVE_SKILL_BEGIN = CSConst.CSBUMSG_MAX + 12;
        public const int UT_CUR_SKILL_MANUAL_SWITCHED = CSConst.CSBUMSG_MAX + 13;
    }

    public static class FIGHTING_COMMON_MSG
    {
        /// <summary>
        /// RESTATE_CHANGED is the target-change message, the same value as
        /// CSBUCMsgType.UNIT_TARGET_CHG.
        /// </summary>
        public const int RESTATE_CHANGED = CSConst.CSBUMSG_TARGET_CHG;
        public const int UNIT_DEAD = CSConst.CSBUMSG_UNIT_DEAD;
        public const int BE_TARGETED = CSConst.CSBUMSG_MAX + 14;
        public const int UNIT_BESELECTED_UP = CSConst.CSBUMSG_MAX + 15;
        public const int UNIT_BESELECTED_DOWN = CSConst.CSBUMSG_MAX + 16;
    }

    public static class FIGHTING_EVENTDEF
    {
        /// <summary>
        /// A unit id sentinel, not a message number; -1 lies outside both CSBUMSG and the offset
        /// range.
        /// </summary>
        public const int INVALID_UNIT_ID = -1;
    }
}
