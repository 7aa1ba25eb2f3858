/*
 * Maps alias names used by battle code onto engine numbers. These cover component messages,
 * attribute ids, unit-filter bits, simple states, unit states, move modes, team ids and a few
 * literals. Most entries copy a CSConst or CSGSU2 value, so the right-hand side, not the alias
 * name, decides behaviour. Several aliases share one value and cannot be told apart at run time.
 */
namespace WELRODEX
{
    public static class CSConstDefine
    {
        // 组件消息号，同 CSConst.CSBUMSG_*
        public static class CS_BUC_MSG
        {
            public const int CS_BUC_MSG_ATTACK_BEGIN = CSConst.CSBUMSG_ATTACK_BEGIN;
            public const int CS_BUC_MSG_ATTACK_FINISH = CSConst.CSBUMSG_ATTACK_END;
            public const int CS_BUC_MSG_ATTR_ADD = CSConst.CSBUMSG_ATTR_CHG;
            public const int CS_BUC_MSG_ATTR_CHG_TMP = CSConst.CSBUMSG_ATTR_CHG_TMP;
            public const int CS_BUC_MSG_HIT = CSConst.CSBUMSG_BE_ATTCK;
            public const int CS_BUC_MSG_INIT_DATA = CSConst.CSBUMSG_CREATE;
            /// <summary>
            /// Offsets +20 and +21 continue after the +1 to +19 used in CSBUCMsgType.cs.
            /// </summary>
            public const int CS_BUC_MSG_APPLY_BUFF_ITEM = CSConst.CSBUMSG_MAX + 20;
            public const int CS_BUC_MSG_REMOVE_BUFF_ITEM = CSConst.CSBUMSG_MAX + 21;
        }

        // 属性号，同 CSGSU2.CSATTR_*；92..99 为 CSATTR_* 之间的空号
        public static class CSBATTLEUNIT_PROPERTY
        {
            public const int CS_PRO_HATRED_ADD_VAL = CSGSU2.CSATTR_CURRENT_HATRID;
            public const int CS_PRO_HATRED_ADD_MUL = CSGSU2.CSATTR_CURRENT_HATRID_DEC;
            /// <summary>
            /// Of the literal ids, 99 sits here and 92 to 98 sit in CS_CONSTVAL.
            /// </summary>
            public const int CS_PRO_BEDAMAGE_DAMAGE = 99;
        }

        public static class CS_CONSTVAL
        {
            public const int CS_PRO_SPEED_MAX = 92;
            public const int CS_PRO_MOVE_SPEED_MAX = 93;
            public const int CS_PRO_ATK_SPEED_MAX = 94;
            public const int CS_PRO_DAMAGE_BEING_ADD_PROBABILITY = 95;
            public const int CS_PRO_DAMAGE_DEALT_ADD_PROBABILITY = 96;
            public const int CS_PRO_CRI_COST = 97;
            public const int CS_PRO_CRI_GAIN = 98;
            /// <summary>
            /// False, SkillTargetFixedRangeOn and HeroUnitID are plain values placed beside the
            /// attribute numbers, not attribute ids themselves.
            /// </summary>
            public const int False = 0;
            public const int SkillTargetFixedRangeOn = 1;
            public const int HeroUnitID = -1;
        }

        // 单位自身的 unitFilter 位，同 CSGSU2.UNITTF_*
        public static class CSBATTLEUNIT_HITTYPE
        {
            /// <summary>
            /// Several alias names differ from the bit they stand for, for example HITTYPE_BOSS is
            /// UNITTF_SUMMON and HITTYPE_ENEMY is UNITTF_UNIT_HERO, so test by the CSGSU2 bit.
            /// </summary>
            public const int HITTYPE_REAL = CSGSU2.UNITTF_GROUND_BLOCK;
            public const int HITTYPE_NOREAL = CSGSU2.UNITTF_AIR_BLOCK;
            public const int HITTYPE_UNIT = CSGSU2.UNITTF_UNIT;
            public const int HITTYPE_BUILDING = CSGSU2.UNITTF_BUILDING;
            public const int HITTYPE_GROUND = CSGSU2.UNITTF_GROUND_DAMAGE;
            public const int HITTYPE_AIR = CSGSU2.UNITTF_AIR_DAMAGE;
            public const int HITTYPE_BOSS = CSGSU2.UNITTF_SUMMON;
            public const int HITTYPE_ENEMY = CSGSU2.UNITTF_UNIT_HERO;
            public const int HITTYPE_SPIRITARMOR = CSGSU2.UNITTF_UNIT_BIOLOGY;
            public const int HITTYPE_RACE1 = CSGSU2.UNITTF_UNIT_DEVA;
            public const int HITTYPE_RACE2 = CSGSU2.UNITTF_UNIT_MORTAL;
            public const int HITTYPE_RACE3 = CSGSU2.UNITTF_UNIT_BEAST;
            public const int HITTYPE_OUTERARMOR = CSGSU2.UNITTF_UNIT_MECHANICAL;
            public const int HITTYPE_MAGICARMOR = CSGSU2.UNITTF_UNIT_NPC;
            public const int HITTYPE_ALL_TEAM = CSGSU2.UNITTF_UNIT_GATHER;
            public const int HITTYPE_PET = CSGSU2.UNITTF_UNIT_PET;
        }

        // 简单状态，同 CSGSU2.UNITSS_*
        public static class CS_SIMPLESTATE
        {
            /// <summary>
            /// SIMPLESTATE_STEALTH is the force-visible state, not a hiding state.
            /// </summary>
            public const int SIMPLESTATE_STEALTH = CSGSU2.UNITSS_FORCE_VISIBLE;
            public const int SIMPLESTATE_HIDE = CSGSU2.UNITSS_UNDERGROUND;
            public const int SIMPLESTATE_IS_MOVING_LOCKED = CSGSU2.UNITSS_CANT_MOVE;
        }

        public static class CSBATTLEUNIT_CAMPTYPE
        {
            /// <summary>
            /// The enemy camp is the neutral team index, so a neutral unit matches CAMPTYPE_ENEMY.
            /// </summary>
            public const int CAMPTYPE_ENEMY = CSConst.CSTEAMIDX_NEUTRAL;
        }

        public static class CS_TEAM_IDX
        {
            /// <summary>
            /// Zero marks no valid team.
            /// </summary>
            public const int INVALID = 0;
        }

        public static class CS_PLAYER_TEAM_ID
        {
            public const int NEUTRAL = CSConst.NEUTRAL_PLAYER_IDX;
        }

        public static class CS_RESID
        {
            /// <summary>
            /// All four are -1, so comparing a resource id against any one of them also matches the
            /// other three.
            /// </summary>
            public const int CAMP_CRYSTAL = -1;
            public const int CAMP_CRYSTAL_START = -1;
            public const int CAMP_CRYSTAL_1v1 = -1;
            public const int CAMP_CRYSTAL_START_1v1 = -1;
        }
    }

    public static class CSDefine
    {
        public const int UNIT_STATE_DIE = CSConst.CSBUS_DEAD;
        public const int UNIT_STATE_SKILLING = CSConst.CSBUS_ATTACK;
        public const int UNIT_STATE_MOVE = CSConst.CSBUS_MOVING;
        public const int UNIT_STATE_SELECT_TARGET = CSConst.CSBUS_HAS_ENTERBATTLE;
        public const int UNIT_STATE_TRANSFERAL = CSConst.CSBUS_TRANSFER;
        /// <summary>
        /// Stand and pause both equal NO_STATE, so neither can be told from the other or from
        /// having no state.
        /// </summary>
        public const int UNIT_STATE_STAND = STATE_TYPE.NO_STATE;
        public const int UNIT_STATE_PAUSE = STATE_TYPE.NO_STATE;

        public const int UNIT_ATTR_HP = CSGSU2.CSATTR_HP;
        public const int UNIT_ATTR_FACTION = CSGSU2.CSATTR_TEAM_IDX;
        /// <summary>
        /// UNIT_ATTR_HURT reads maximum HP, not damage taken.
        /// </summary>
        public const int UNIT_ATTR_HURT = CSGSU2.CSATTR_HP_MAX;
        public const int UNIT_ATTR_MAX_BUFF_NUM = CSConst.UNIT_MAX_BUFF_NUM;

        /// <summary>
        /// One server frame, taken from CSConst, while the manual-skill ready time below is a fixed
        /// literal of 1.0.
        /// </summary>
        public const double BATTLE_CONFIG_FRAME_INTERVAL = CSConst.SVR_FRAME_TIME;
        public const double MAX_MANUAL_SKILL_READY_TIME = 1.0;

        public const int CS_BUDESCRIBE_TRIGGER_ENEMY_ENTER_SIGHT = CSGSU2.TRIGGEREVENT_MEET_ENEMY_AUTO;
        public const int CS_BUDESCRIBE_TRIGGER_ALLY_MANUAL_SPELL = CSGSU2.TRIGGEREVENT_COMMANDER;
    }

    // 移动方式同 CSConst.CS_MOVE_*，消息同 CSConst.CSBUMSG_*，状态同 CSGSU2.UNITSS_*
    public static class CSLuaEnum
    {
        public const int MM_NO = CSConst.CS_MOVE_MODE_NONE;
        public const int MM_PATHFIND = CSConst.CS_MOVE_FOLLOW_PATH;
        public const int MM_FOLLOW_FRONT_UNIT = CSConst.CS_MOVE_FOLLOW_TEAM_FRONT;
        public const int MM_SKILL_MOVE = CSConst.CS_MOVE_SKILL_MOVING;
        public const int MM_TETHEREDMOVE = CSConst.CS_MOVE_FOLLOW_PARTROL;
        public const int MM_POS_MOVE = CSConst.CS_MOVE_POS_MOVING;
        public const int MM_RANDOM = CSConst.CS_MOVE_ROUND_WANDER_MOVING;
        public const int MM_TELEPORT = CSConst.CS_MOVE_TELEPORT;
        public const int MM_TAUNT = CSConst.CS_MOVE_STABBED;
        public const int MM_JUMP = CSConst.CS_MOVE_JUMP_UP;
        public const int MM_FOLLOW_HERO = CSConst.CS_MOVE_FOLLOW_HERO;
        public const int MM_BORN = CSConst.CS_MOVE_TO_BORN_POS;
        public const int MM_HERO_MOVE = CSConst.CS_MOVE_HERO;
        public const int MM_MOVE_WITH_PATH = CSConst.CS_MOVE_USING_PATH;

        public const int CSMSG_DEATH = CSConst.CSBUMSG_UNIT_DEAD;
        public const int CSMSG_DAMAGE = CSConst.CSBUMSG_BE_ATTCK;
        public const int CSMSG_STOP = CSConst.CSBUMSG_MOVE_END;
        public const int CSMSG_PATH_FIND = CSConst.CSBUMSG_MOVE_BEGIN;
        public const int CSMSG_SKILL_MOVE = CSConst.CSBUMSG_SKILL_MOVE;
        public const int CSMSG_STATE_SIMP = CSConst.CSBUMSG_SIMPLE_STATE_OP;
        public const int CSMSG_FOLLOW_TEAM_UNIT = CSConst.CSBUMSG_MOVE_TO_FRONT_BEGIN;
        public const int CSMSG_SKILL_MOVE_OVER = CSConst.CSBUMSG_SKILL_MOVE_END;
        public const int CSMSG_TETERED_MOVE = CSConst.CSBUMSG_FOLLOW_PATROL;
        public const int CSMSG_POS_MOVE = CSConst.CSBUMSG_MOVE_TO_POS_BEGIN;
        public const int CSMSG_RETURN_TO_PLAYER = CSConst.CSBUMSG_PET_MOVE_TO_HERO_BEGIN;
        public const int CSMSG_GO_TO_BORN_POS = CSConst.CSBUMSG_MOVE_TO_BORN_POS_BEGIN;

        public const int CSSTATE_STUN = CSGSU2.UNITSS_CANT_ACTION;
        public const int CSSTATE_CHAOS = CSGSU2.UNITSS_MIND_CTRL;
        /// <summary>
        /// Dazzle has no simple state of its own, and CSSTATE_JUMP is NO_STATE, so tests against
        /// them only match units in no such state.
        /// </summary>
        public const int CSSTATE_DAZZLE = STATE_TYPE.NO_SIMPLE_STATE;
        public const int CSSTATE_JUMP = STATE_TYPE.NO_STATE;
    }

    public static class CSBattleUnitMoveMode
    {
        /// <summary>
        /// A literal mode number, unlike the CSConst-based modes in CSLuaEnum.
        /// </summary>
        public const int CS_MOVE_SIT = 14;
    }

    public static class UNIT_MOVE_MODE
    {
        public const int NULL = CSConst.CS_MOVE_MODE_NONE;
    }

    // DetourCrowd 的 updateFlags
    public static class UpdateFlags
    {
        /// <summary>
        /// These are bit flags combined with OR, for example 2 | 4 = 6 enables both avoidance and
        /// separation.
        /// </summary>
        public const int OBSTACLE_AVOIDANCE = 2;
        public const int SEPARATION = 4;
    }

    public static class SceneBlockType
    {
        /// <summary>
        /// Shape kinds for scene blocks, compared as plain integers.
        /// </summary>
        public const int RECTANGLE = 1;
        public const int CHEST = 2;
    }

    public static class SceneElementType
    {
        public const int TRANSFOR = CSGSU2.SCENE_ELEMENT_PORTAL_POINT;
    }

    public static class CSCameraController
    {
        /// <summary>
        /// The camera's starting height is the terrain height constant.
        /// </summary>
        public const float INITIAL_CAMERA_Y = CSConst.TERRAIN_HEIGHT;
    }
}
