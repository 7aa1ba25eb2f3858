/*
 * Declares only compile-time constants: integer codes grouped by name prefix into families, two
 * double scale factors, a few server timing values, and a few nested classes that scope more
 * families. There are no methods, no instance state and no required call order. Because each
 * member is const, C# copies its value into every use site at compile time, so code already
 * compiled against an old value keeps it until rebuilt. Within a family, two names with one value
 * cannot be told apart by comparison. Several families are declared out of numeric order or skip
 * values, so check a new code against the whole family, not just its last line.
 */
using System.Runtime.CompilerServices;
using WELRODEX;

namespace WELRODEX
{
	/// <summary>
	/// Has no instance members, so members are read as CSConst.NAME and an instance of the class
	/// would carry nothing.
	/// </summary>
	internal class CSConst
	{
		/// <summary>
		/// The MULT_TARGET_FUN codes run 0 to 3, and NORM is 0, so a zero-initialised int field
		/// already holds NORM.
		/// </summary>
		public const int MULT_TARGET_FUN_NORM = 0;

		public const int MULT_TARGET_FUN_LOSE_HP = 1;

		public const int MULT_TARGET_FUN_GUIDE = 2;

		public const int MULT_TARGET_FUN_MANUAL_SKILL = 3;

		public const int MULT_TARGET_MAX_CHARP = 15;

		/// <summary>
		/// The CSEID codes start at 1, so 0 matches none of them. They reach 97 with no value given
		/// to 20 or 33. Some runs are declared out of order (31, 30, 29 and 39, 36, 38, 37), but
		/// every value stays distinct.
		/// </summary>
		public const int CSEID_ENTERVIEW = 1;

		public const int CSEID_MOVE = 2;

		public const int CSEID_ATTACK = 3;

		public const int CSEID_DEATH = 4;

		public const int CSEID_LEAVEVIEW = 5;

		public const int CSEID_MINE_LV_UP = 6;

		public const int CSEID_BATTLE_STATE_CHG = 7;

		public const int CSEID_PLAYER_UNITS_ADD = 8;

		public const int CSEID_PLAYER_UNITS_SWITCH = 9;

		public const int CSEID_STOP_AT = 10;

		public const int CSEID_SKILL_BREAK = 11;

		public const int CSEID_BUFF_OP = 12;

		public const int CSEID_MINE_LV_UP_OK = 13;

		public const int CSEID_ACTION_BE_HIT = 14;

		public const int CSEID_ACTION_HIT = 15;

		public const int CSEID_MOVE_END = 16;

		public const int CSEID_SKILL_MOVE = 17;

		public const int CSEID_COMMANDER_SKILL_CAST = 18;

		public const int CSEID_STORAGE_DESTROY = 19;

		/// <summary>
		/// The sequence resumes at 21 here; no CSEID takes 20.
		/// </summary>
		public const int CSEID_WAVE_BRUSH_SOLDIER = 21;

		public const int CSEID_ATTACK_STAGE = 22;

		public const int CSEID_SIMPLE_STATE_OP = 23;

		public const int CSEID_ENTER_ANTI_INVISIBLE_AREA = 24;

		public const int CSEID_LEAVE_ANTI_INVISIBLE_AREA = 25;

		public const int CSEID_COMMANDER_SKILL_CAST_TIME_OUT = 26;

		public const int CSEID_HERO_SKILL_CAST = 27;

		public const int CSEID_HERO_ENTERVIEW = 28;

		/// <summary>
		/// Declared ahead of 30 and 29, which follow below; order of declaration has no effect on
		/// the values.
		/// </summary>
		public const int CSEID_HERO_SKILL_READY = 31;

		public const int CSEID_UNIT_DISAPPEAR = 30;

		public const int CSEID_SKILL_STAGE_DEC = 29;

		public const int CSEID_UNIT_DISAPPEAR_TO_ENEMY = 32;

		/// <summary>
		/// Jumps from 32 to 34; no CSEID takes 33.
		/// </summary>
		public const int CSEID_TURNTO_ENEMY = 34;

		public const int CSEID_IS_OLD_SOLDIER = 35;

		/// <summary>
		/// 39 appears before 36, 38 and 37, which fill the gap below it.
		/// </summary>
		public const int CSEID_BE_CLEAR = 39;

		public const int CSEID_NEUTRAL_DESTROY = 36;

		public const int CSEID_DROP_MINE = 38;

		public const int CSEID_BUY_GROUP_UNITS = 37;

		public const int CSEID_PLAYER_UNITS_REMOVE = 40;

		public const int CSEID_BORN_DRONE = 41;

		public const int CSEID_PLAYER_REJECTED = 42;

		public const int CSEID_TEAM_IDX_CHANGE = 43;

		public const int CSEID_SET_OBJ_SCALE = 44;

		public const int CSEID_RESET_OBJ_SCALE = 45;

		public const int CSEID_SET_OBJ_VISIBLE = 46;

		public const int CSEID_SET_OBJ_HEALTHBAR_FORCESHOW = 47;

		public const int CSEID_UNIT_UPGRADE = 48;

		public const int CSEID_NEUTRAL_BORN = 49;

		public const int CSEID_PLAYER_KILL_TIPS = 50;

		public const int CSEID_ADD_EVIL_ENERGY = 51;

		public const int CSEID_DEAD_FLY_BALL = 52;

		public const int CSEID_TRIGGER_HERO_SKILL_RESULT = 53;

		/// <summary>
		/// 55 is declared before 54.
		/// </summary>
		public const int CSEID_NEUTRAL_BORN_SHOW = 55;

		public const int CSEID_BATTLE_ADD_WAVE = 54;

		public const int CSEID_ENTER_BATTLE = 56;

		public const int CSEID_SET_INVISIBILITY = 57;

		public const int CSEID_CHANGE_FLY_HEIGHT = 58;

		public const int CSEID_PLAYER_KILL_DEAD_REVIEW = 59;

		public const int CSEID_ROTATE = 60;

		public const int CSEID_PLAYER_SODIER_BORN = 61;

		public const int CSEID_PLAYER_SURRENDER = 62;

		public const int CSEID_PLAYER_REMOVE_PLAYER = 63;

		public const int CSEID_HIDE_HEALTH_BAR = 64;

		public const int CSEID_BECOME_OLD_SOLDIER = 65;

		public const int CSEID_PLAYER_SODIER_BORN_NEW = 66;

		public const int CSEID_SEVER_DEATH = 67;

		public const int CSEID_EXECUTE_AI_NODE = 68;

		public const int CSEID_BUILDING_UPGRADE = 69;

		public const int CSEID_MINE_LV_UP_START = 70;

		public const int CSEID_SET_INVISIBLE_MAT_INDEX = 71;

		public const int CSEID_ON_TROOP_TIPS = 72;

		public const int CSEID_PLAYER_THREATEN_TIPS = 73;

		public const int CSEID_PLAYER_PERFORMANCE_TIPS = 74;

		public const int CSEID_SPAWM_MAX_ZERO = 75;

		public const int CSEID_WEAPON_CHG = 76;

		public const int CSEID_HERO_BE_HIT = 77;

		public const int CSEID_BE_HIT_BY_HERO = 78;

		public const int CSEID_HERO_TARGET_CHG = 79;

		public const int CSEID_RESOURCE_SELECTED_CHG = 80;

		public const int CSEID_FIX_SCALE = 81;

		public const int CSEID_HERO_REACH_INTERACT_TARGET = 82;

		public const int CSEID_BULLET_CREATE = 83;

		public const int CSEID_BULLET_BLOW = 84;

		public const int CSEID_GATHER_LOW_LEVEL = 85;

		public const int CSEID_BATTLE_TRANSFER = 86;

		public const int CSEID_STORY_LINE_TRIGGER = 87;

		public const int CSEID_TRIGGER_AREA_ACTIVE = 88;

		public const int CSEID_TELEPORT_POS = 89;

		public const int CSEID_PLAY_TIMELINE = 90;

		public const int CSEID_CHANGE_BATTLE_REGION = 91;

		public const int CSEID_ENTER_BOSS_BATTLE = 92;

		public const int CSEID_LEAVE_BOSS_BATTLE = 93;

		public const int CSEID_SET_TARGET_POS = 94;

		public const int CSEID_RESET_TARGET_POS = 95;

		public const int CSEID_TARGET_CHG = 96;

		public const int CSEID_EMOTION_CHG = 97;

		/// <summary>
		/// Lies far outside the 201 to 234 band of the other C2L codes, so it cannot collide with
		/// any of them.
		/// </summary>
		public const int C2L_MAGIC_NUMBER = 987654;

		/// <summary>
		/// The C2L codes occupy 201 to 234, above the highest CSEID (97), so the two families never
		/// share a value. No C2L code takes 220 or 231. Several members are declared out of order,
		/// so scan the full list before adding one.
		/// </summary>
		public const int C2L_CSEID_MOVE = 205;

		public const int C2L_CSEID_ATTACK = 206;

		public const int C2L_CSEID_ACTION_BE_HIT = 207;

		public const int C2L_SKILLEFF_APPLY_BY_SKILL = 208;

		public const int C2L_SKILLEFF_APPLY_BY_BUFF = 209;

		public const int C2L_SKILLEFF_REMOVE_BY_BUFF = 210;

		public const int C2L_SPAWN_UNIT_REAL = 211;

		public const int C2L_SPAWN_SPELLFIELD_REAL = 212;

		public const int C2L_DESTROY_SPELLFIELD_REAL = 213;

		public const int C2L_ADD_AREA = 214;

		public const int C2L_RECORD_DMG = 215;

		public const int C2L_UNIT_SUICIDE = 216;

		public const int C2L_COMMANDER_SUMMON_UNIT = 217;

		public const int C2L_COMMANDER_SKILL_STAGE = 218;

		public const int C2L_COMMANDER_SKILL_PROC = 219;

		/// <summary>
		/// 221 and 223 are declared before 222; all three stay distinct.
		/// </summary>
		public const int C2L_CHANGE_INVISIBLE_UNIT_BY_SKILL = 221;

		public const int C2L_REMOVE_INVISIBLE_UNIT_BY_BUFF = 223;

		public const int C2L_CHANGE_INVISIBLE_UNIT_BY_BUFF = 222;

		public const int C2L_ON_MIND_CTRL = 224;

		public const int C2L_ON_NEUTRAL_UNIT_DAMAGE = 225;

		public const int C2L_SKILL_EFFECT_SET_PLAYER_STATE = 226;

		public const int C2L_CLIENT_BORN_POS = 227;

		public const int C2L_SUMMON_UNIT = 228;

		public const int C2L_SUMMON_NEUTRAL_UNIT = 229;

		public const int C2L_DESTROY_MY_SUMMONS = 230;

		/// <summary>
		/// The lowest C2L values, 204, 202, 203 and 201, are declared after the 205 to 230 run.
		/// </summary>
		public const int C2L_UNITDEAD = 204;

		public const int C2L_BUFFADD = 202;

		public const int C2L_BUFFREMOVE = 203;

		public const int C2L_CASTSKILL = 201;
		/// <summary>
		/// Skips 231 and continues the band at 232 to 234.
		/// </summary>
		public const int C2L_UNIT_SET_REASON_CAUSE_DEATH = 232;
		public const int C2L_SETATTACKER = 233;
		public const int C2L_CAST_TELEPORT_SKILL = 234;

		/// <summary>
		/// Equals one more than the highest CSBUMSG code (68), though it is declared before the
		/// family. Used as an exclusive bound or array length, 69 covers indices 0 to 68. A new
		/// message taking 69 would need this raised to 70.
		/// </summary>
		public const int CSBUMSG_MAX = 69;

		/// <summary>
		/// The CSBUMSG codes cover every value from 1 to 68 with none at 0. The pairs 18/19 and
		/// 37/38 are declared swapped.
		/// </summary>
		public const int CSBUMSG_TARGET_CHG = 1;

		public const int CSBUMSG_UNIT_DEAD = 2;

		public const int CSBUMSG_TARGET_DEAD = 3;

		public const int CSBUMSG_BE_ATTCK = 4;

		public const int CSBUMSG_REACH_TARGET_RANGE = 5;

		public const int CSBUMSG_UNIT_BORN = 6;

		public const int CSBUMSG_MOVE_END = 7;

		public const int CSBUMSG_TARGET_BLOCKED = 8;

		public const int CSBUMSG_ATTACK_BEGIN = 9;

		public const int CSBUMSG_ATTACK_END = 10;

		public const int CSBUMSG_ATTR_CHG = 11;

		public const int CSBUMSG_ATTR_CHG_TMP = 12;

		public const int CSBUMSG_MOVE_BEGIN = 13;

		public const int CSBUMSG_SHILD_ADD = 14;

		public const int CSBUMSG_SHILD_EXHAUST = 15;

		public const int CSBUMSG_SKILL_MOVE = 16;

		public const int CSBUMSG_WANDER_BEGIN = 17;

		/// <summary>
		/// Declared before 18, which follows on the next constant.
		/// </summary>
		public const int CSBUMSG_MOVE_TO_FRONT_BEGIN = 19;

		public const int CSBUMSG_SIMPLE_STATE_OP = 18;

		public const int CSBUMSG_NOTARGET_IN_VIEW = 20;

		public const int CSBUMSG_SKILL_MOVE_END = 21;

		public const int CSBUMSG_ENTER_BATTLE_STATE = 22;

		public const int CSBUMSG_CAUSE_DMG = 23;

		public const int CSBUMSG_NEXT_WAVE = 24;

		public const int CSBUMSG_FOLLOW_PATROL = 25;

		public const int CSBUMSG_MOVE_TO_POS_BEGIN = 26;

		public const int CSBUMSG_MOVE_TO_POS_END = 27;

		public const int CSBUMSG_BATTLE_END = 28;

		public const int CSBUMSG_BE_TAUNT = 29;

		public const int CSBUMSG_TAUNT_TRIGGER = 30;

		public const int CSBUMSG_TAUNT_BEGIN = 31;

		public const int CSBUMSG_AI_CONSIDER = 32;

		public const int CSBUMSG_CREATE = 33;

		public const int CSBUMSG_SUMMON_UNIT_FINISH = 34;

		public const int CSBUMSG_PLAYER_DISCONECTED = 35;

		public const int CSBUMSG_PLAYER_RECONNECTED = 36;

		/// <summary>
		/// 38 is declared before 37.
		/// </summary>
		public const int CSBUMSG_UNIT_CAST_MANUALSKILL = 38;

		public const int CSBUMSG_PLAYER_CAST_UNITSKILL = 37;

		public const int CSBUMSG_PLAYER_BUY_UNIT = 39;

		public const int CSBUMSG_PLAYER_SOLD_UNIT = 40;

		public const int CSBUMSG_SHOW_CASE_SPAWN_UNIT = 41;

		public const int CSBUMSG_UNIT_DEAD_FROM_SVR = 42;

		public const int CSBUMSG_BECOME_INVISIBLE = 43;

		public const int CSBUMSG_BECOME_VISIBLE = 44;

		public const int CSBUMSG_UNIT_CLIENT_DEAD = 45;

		public const int CSBUMSG_UNIT_BORN_SHOW = 46;

		public const int CSBUMSG_CLIENT_BORN_POS = 47;

		public const int CSBUMSG_PLAYER_SWITCH_UNIT = 48;

		public const int CSBUMSG_SKILL_BREAK = 49;

		public const int CSBUMSG_CAST_COMMANDER_SKILL = 50;

		public const int CSBUMSG_WEAPON_CHGED = 51;

		public const int CSBUMSG_PET_MOVE_TO_HERO_BEGIN = 52;

		public const int CSBUMSG_PET_MOVE_TO_CAGE_BEGIN = 53;

		public const int CSBUMSG_MOVE_TO_BORN_POS_BEGIN = 54;

		public const int CSBUMSG_PET_CAST_UNITSKILL = 55;

		public const int CSBUMSG_SET_POSITION = 56;

		public const int CSBUMSG_HERO_TRIGGER_SKILL = 57;

		public const int CSBUMSG_HERO_MOVE = 58;

		public const int CSBUMSG_ATTR_CHG_FUL = 59;

		public const int CSBUMSG_ATTR_CSBUMSG_ATTR3RD_CHG = 60;

		public const int CSBUMSG_HERO_MOVE_TO_INTERACT_TARGET = 61;

		public const int CSBUMSG_GATHER_BEGIN = 62;

		public const int CSBUMSG_FRESH_MONSTER_BY_TRIGGER = 63;

		public const int CSBUMSG_HERO_LEVELUP = 64;

		public const int CSBUMSG_REGION_CHANGE = 65;

		public const int CSBUMSG_SET_POS_TARGET = 66;

		public const int CSBUMSG_TRANSFER_BEGIN = 67;

		public const int CSBUMSG_EMOTION_CHANGE = 68;

		/// <summary>
		/// Success is 0 and every failure code here is negative, so a single less-than-zero test
		/// catches all of them. The specific failures run without gaps from -1 to -28.
		/// </summary>
		public const int CS_MSG_SUCCESS = 0;

		public const int CS_MSG_BAD_ARGS = -1;

		public const int CS_MSG_DATA_ERROR = -2;

		public const int CS_MSG_MINE_LIMIT = -3;

		public const int CS_MSG_GOLD_LIMIT = -4;

		public const int CS_MSG_WAVE_LIMIT = -5;

		public const int CS_MSG_LEVEL_LIMIT = -6;

		public const int CS_MSG_TECHTREE_LIMIT = -7;

		public const int CS_MSG_REQUEST_NUM_OVER = -8;

		public const int CS_MSG_CD_LIMIT = -9;

		public const int CS_MSG_DONT_HAVE_SUCH_CARD = -10;

		public const int CS_MSG_NO_GM_AUTHORITY = -11;

		public const int CS_MSG_TOP_LEVEL = -12;

		public const int CS_MSG_UNIT_LIMIT = -13;

		public const int CS_MSG_OVER_POPULATION = -14;

		public const int CS_MSG_UNIT_LEVEL_IS_MAX = -15;

		public const int CS_MSG_TECH_POINT_NOT_ENOUGH = -16;

		public const int CS_MSG_ALREADY_REQ = -17;

		public const int CS_MSG_BATTLE_MODE_ERROR = -18;

		public const int CS_MSG_WAVE_OVER = -19;

		public const int CS_MSG_BULLET_LIMIT = -20;

		public const int CS_MSG_RETURNING_TECH = -21;

		public const int CS_MSG_BAN_CARD = -22;

		public const int CS_MSG_CARD_SPAWN_MAX_LIMIT = -23;

		public const int CS_MSG_SWITCH_RUNE_TIME_OUT = -24;

		public const int CS_MSG_SWITCH_RUNE_IDX_ERROR = -25;

		public const int CS_MSG_SWITCH_RUNE_WRONG_PLAYER = -26;

		public const int CS_MSG_SWITCH_RUNE_INVALID_OP = -27;

		public const int CS_MSG_PETSKILL_CD_LIMIT = -28;

		/// <summary>
		/// Stands apart from the -1 to -28 run, so new specific codes can continue at -29 without
		/// colliding until -99.
		/// </summary>
		public const int CS_MSG_UNKNOWN = -100;

		/// <summary>
		/// The CSBUS states run 0 to 8, with NONE at 0 as the zero default. MAX is 9, the count of
		/// states including NONE, so an array of length MAX has one slot per state, indices 0 to 8.
		/// </summary>
		public const int CSBUS_NONE = 0;

		public const int CSBUS_DEAD = 1;

		public const int CSBUS_ATTACK = 2;

		public const int CSBUS_MOVING = 3;

		public const int CSBUS_HAS_ENTERBATTLE = 4;

		public const int CSBUS_MOVING_WITH_SKILL = 5;

		public const int CSBUS_GATHERING = 6;

		public const int CSBUS_TOO_FAR_FROM_PLAYER = 7;

		public const int CSBUS_TRANSFER = 8;

		public const int CSBUS_MAX = 9;

		/// <summary>
		/// The three BUFF_OP values start at 1, so 0 is none of them.
		/// </summary>
		public const int BUFF_OP_ADD = 1;

		public const int BUFF_OP_UPDATE = 2;

		public const int BUFF_OP_REMOVE = 3;

		/// <summary>
		/// Scoped inside CSConst, so members are read as CSConst.CSBattleState.BIS_ROUND. The
		/// values run 1 to 3, with 0 matching no state.
		/// </summary>
		public class CSBattleState
		{
			public const int BIS_ROUND = 1;

			public const int BIS_BIG_FIGHT = 2;

			public const int BIS_END = 3;
		}

		/// <summary>
		/// Multiplying by this equals dividing by 1000; for example, 2500 * INV1000 gives 2.5.
		/// Because 0.001 has no exact binary double form, the product can differ in its last bits
		/// from 2500 / 1000.0.
		/// </summary>
		public const double INV1000 = 0.001;

		/// <summary>
		/// Scales by one ten-thousandth; for example, 2500 * INV10000 gives 0.25, with the same
		/// last-bit rounding caveat as INV1000.
		/// </summary>
		public const double INV10000 = 0.0001;

		/// <summary>
		/// The PIN_TB codes run 1 to 14 and MAX is 15. An array of length MAX indexed directly by
		/// code leaves slot 0 unused and covers 1 to 14.
		/// </summary>
		public const int PIN_TB_ATTR_COMNTAINER = 1;

		public const int PIN_TB_STATE = 2;

		public const int PIN_TB_SIMP_STATE = 3;

		public const int PIN_TB_MOVEMENT = 4;

		public const int PIN_TB_TARGETLOGIC = 5;

		public const int PIN_TB_CUR_BUFF_DATA = 6;

		public const int PIN_TB_BUFF_DATA = 7;

		public const int PIN_TB_SKILLINSTPOOL = 8;

		public const int PIN_TB_MULTTARGETLOGIC = 9;

		public const int PIN_TB_EVENTQUEUE = 10;

		public const int PIN_TB_SPECIAL_STATE = 11;

		public const int PIN_TB_CAGE_PET = 12;

		public const int PIN_TB_ATTR_TRD = 13;

		public const int PIN_TB_BULLET_DATA = 14;

		public const int PIN_TB_MAX = 15;

		public const int PIN_UNIT_MANUALSKILLREADY = 1;

		/// <summary>
		/// The connection states start at 1, so a zero-initialised field matches none of the four.
		/// </summary>
		public const int P_CON_STAT_ALIVE = 1;

		public const int P_CON_STAT_DISCON = 2;

		public const int P_CON_STAT_RECONNECTING = 3;

		public const int P_CON_STAT_REJECTED = 4;

		/// <summary>
		/// BATTLEUNIT is 0, so any zero-initialised object-type field reads as a battle unit unless
		/// it is set.
		/// </summary>
		public const int OBJ_TYPE_BATTLEUNIT = 0;

		public const int OBJ_TYPE_SPELL_FIELD = 1;

		public const int OBJ_TYPE_PLAYER = 2;

		public const int OBJ_TYPE_BATTLE_INST = 3;

		public const int SPECIAL_STRING_RUNE_PAGE = 1;

		public const int SPECIAL_STRING_ARMS_ATLAC = 2;

		public const int SPECIAL_STRING_ARMS_TERRAN = 3;

		public const int SPECIAL_STRING_ARMS_YAOGUAI = 4;

		/// <summary>
		/// The move modes run 0 to 17 with NONE at 0. No mode takes 14.
		/// </summary>
		public const int CS_MOVE_MODE_NONE = 0;

		public const int CS_MOVE_FOLLOW_PATH = 1;

		public const int CS_MOVE_WANDER = 2;

		public const int CS_MOVE_FOLLOW_TEAM_FRONT = 3;

		public const int CS_MOVE_SKILL_MOVING = 4;

		public const int CS_MOVE_FOLLOW_PARTROL = 5;

		public const int CS_MOVE_POS_MOVING = 6;

		public const int CS_MOVE_ROUND_WANDER_MOVING = 7;

		public const int CS_MOVE_TELEPORT = 8;

		public const int CS_MOVE_STABBED = 9;

		public const int CS_MOVE_CIRCLE = 10;

		public const int CS_MOVE_JUMP_UP = 11;

		public const int CS_MOVE_FIXED_TIME_TO_TARGET = 12;

		public const int CS_MOVE_FOLLOW_HERO = 13;

		/// <summary>
		/// Jumps from 13 to 15; 14 is unassigned.
		/// </summary>
		public const int CS_MOVE_TO_BORN_POS = 15;

		public const int CS_MOVE_HERO = 16;

		public const int CS_MOVE_USING_PATH = 17;

		/// <summary>
		/// The codes run 1 to 3, and MAX (4) is one above the highest.
		/// </summary>
		public const int CSP_MISC_ATTR_ALIVEUNITCOUNT = 1;

		public const int CSP_MISC_ATTR_SPAWNTIMER = 2;

		public const int CSP_MISC_ATTR_IS_AI = 3;

		public const int CSP_MISC_ATTR_MAX = 4;

		/// <summary>
		/// Each right-team tower code equals the matching left-team code plus 3; for example,
		/// LEFT_TEAM_TOWER_2 is 4 and RIGHT_TEAM_TOWER_2 is 7. MAX (10) is one above NPC_INFO.
		/// </summary>
		public const int CSBTL_MISC_SPWN_TIME_LEFT = 1;

		public const int CSBTL_MISC_CUR_WAVE = 2;

		public const int CSBTL_MISC_LEFT_TEAM_TOWER_1_NET_ID = 3;

		public const int CSBTL_MISC_LEFT_TEAM_TOWER_2_NET_ID = 4;

		public const int CSBTL_MISC_LEFT_TEAM_TOWER_3_NET_ID = 5;

		public const int CSBTL_MISC_RIGHT_TEAM_TOWER_1_NET_ID = 6;

		public const int CSBTL_MISC_RIGHT_TEAM_TOWER_2_NET_ID = 7;

		public const int CSBTL_MISC_RIGHT_TEAM_TOWER_3_NET_ID = 8;

		public const int CSBTL_MISC_NPC_INFO = 9;

		public const int CSBTL_MISC_MAX = 10;

		/// <summary>
		/// The team indices start at 1, so 0 names no team.
		/// </summary>
		public const int CSTEAMIDX_RED = 1;

		public const int CSTEAMIDX_BLUE = 2;

		public const int CSTEAMIDX_TIED = 3;

		public const int CSTEAMIDX_NEUTRAL = 4;

		/// <summary>
		/// NONE is 0, so a zero-initialised mode field means no check mode.
		/// </summary>
		public const int BATTLE_INFO_CHECK_MODE_NONE = 0;

		public const int BATTLE_INFO_CHECK_MODE_CLIENT = 1;

		public const int BATTLE_INFO_CHECK_MODE_SERVER = 2;

		public const int BATTLE_INFO_CHECK_MODE_CLIENTRECONNECT = 3;

		/// <summary>
		/// The CS_PRO property ids cover 1 to 32 with none at 0, and MAX is 33. HP_MAX (20) is
		/// declared between 17 and 18, so the list is not in numeric order.
		/// </summary>
		public const int CS_PRO_MAX_SPEED = 1;

		public const int CS_PRO_ACC = 2;

		public const int CS_PRO_RADIUS = 3;

		public const int CS_PRO_BLOCK_RADIUS = 4;

		public const int CS_PRO_SKILL_RANGE = 5;

		public const int CS_PRO_VISION_RANGE = 6;

		public const int CS_PRO_SKILL_MOVE_DURATION = 7;

		public const int CS_PRO_SHIELD = 8;

		public const int CS_PRO_INVISIBLE = 9;

		public const int CS_PRO_POS_TARGET_POS_X = 10;

		public const int CS_PRO_POS_TARGET_POS_Y = 11;

		public const int CS_PRO_UN_SELECTABLE = 12;

		public const int CS_PRO_MOVE_MODE = 13;

		public const int CS_PRO_IS_ATTACKING = 14;

		public const int CS_PRO_TAUNT_NETID = 15;

		public const int CS_PRO_HP = 16;

		public const int CS_PRO_TEAM_IDX = 17;

		/// <summary>
		/// Declared out of sequence; 18 and 19 follow below.
		/// </summary>
		public const int CS_PRO_HP_MAX = 20;

		public const int CS_PRO_MP = 18;

		public const int CS_PRO_STABBED_TIME = 19;

		public const int CS_PRO_UN_UNDERGROUND = 21;

		public const int CS_PRO_UN_DONT_TURN = 22;

		public const int CS_PRO_UN_SELECTABLE_AS_TARGET = 23;

		public const int CS_PRO_JUMP_UP_TIME = 24;

		public const int CS_PRO_INVISIBLE_UNIT = 25;

		public const int CS_PRO_CANNOT_SELECT_INVISIBLE = 26;

		public const int CS_PRO_LIFE_TIME = 27;

		public const int CS_PRO_SHIELD_UP = 28;

		public const int CS_PRO_TARGET_TYPE = 29;

		public const int CS_PRO_SKILL_RANGE_AIR = 30;

		public const int CS_PRO_SKILL_RANGE_GROUND = 31;

		public const int CS_PRO_ANTI_INVISIBLE_UNIT = 32;

		/// <summary>
		/// One above the highest property id (32); a new property taking 33 would need this raised.
		/// </summary>
		public const int CS_PRO_MAX = 33;

		public const int PBT_NORMAL = 1;

		public const int PBT_TRAINING = 2;

		public const int RECONECT_SHOW_FRAME = 5;

		public const int VOTE_CLIENT_RECORD = 1;

		public const int VOTE_CLIENT_FINISH = 2;

		public const int CLIENT_UPLOAD_RECORD_FRAME_INTERVAL = 14;

		public const int SVR_VOTE_TIMEOUT = 20;

		public const int SVR_FINISH_VOTE_TIMEOUT = 50;

		/// <summary>
		/// Equals 1/15 of a second, matching SVR_FRAME_PER_SEC. Changing one without the other
		/// makes frame counts and seconds disagree.
		/// </summary>
		public const double SVR_FRAME_TIME = 0.066666666666667;

		/// <summary>
		/// At 1/15 s per frame, 0.4 s spans 6 frames.
		/// </summary>
		public const double SVR_SEND_PKG_INTERVAL = 0.4;

		/// <summary>
		/// Kept consistent with SVR_FORWARD_TIME: 12 frames × 1/15 s = 0.8 s.
		/// </summary>
		public const int SVR_FORWARD_FRAMES = 12;

		public const double SVR_FORWARD_TIME = 0.8;

		/// <summary>
		/// 15 frames per second is the reciprocal of SVR_FRAME_TIME.
		/// </summary>
		public const int SVR_FRAME_PER_SEC = 15;

		/// <summary>
		/// At 15 frames per second, 15000 frames span 1000 seconds.
		/// </summary>
		public const int SVR_FRAME_MAX = 15000;

		/// <summary>
		/// At 15 frames per second, a group of 50 frames spans about 3.3 seconds.
		/// </summary>
		public const int SVR_RECONNECT_FRAME_PER_PKG = 50;

		public const int CSHARP_BATTLE_ATTR_IS_NPCINFOON = 1;

		/// <summary>
		/// Only id 1 is named, so ids 2 to 99 are free under this bound.
		/// </summary>
		public const int CSHARP_BATTLE_ATTR_MAX = 100;

		/// <summary>
		/// The six values run 1 to 6, with 0 matching none.
		/// </summary>
		public const int CSSBR_MOVE = 1;

		public const int CSSBR_DEATH = 2;

		public const int CSSBR_BEATBACK = 3;

		public const int CSSBR_BATTLE_END = 4;

		public const int CSSBR_TARGET_DEAD = 5;

		public const int CSSBR_FORCE_BREAK = 6;

		/// <summary>
		/// DEFAULT is 0, so a zero-initialised field reads as the default reason.
		/// </summary>
		public const int BRR_DEFAULT = 0;

		public const int BRR_OWNER_DEAD = 1;

		public const int COMMANDER_SKILL_MAX = 2;

		public const int HERO_SKILL_MAX = 3;

		public const int HERO_SKILL_WEAPON_NORM = 1;

		public const int HERO_SKILL_WEAPON_ULTIMATE = 2;

		public const int UNIT_MAX_BUFF_NUM = 10;

		public const int UNIT_BUFF_MAX_CHARP = 16;

		public const int SPECBUFF_STIFFNESS = 1;

		public const int SPECBUFF_SHOWING_INSTANCE_ENTER = 2;

		public const int DEFAULT_BUFF_CASTER_RESID = 10001;

		public const int GENERAL_BUFF_PETRIFACTION = 101;

		public const int GENERAL_BUFF_JIANZHUSHI06_BUFF1 = 760401;

		public const int GENERAL_BUFF_JIANZHUSHI06_BUFF2 = 790401;

		public const int BASE_UNSELECTABLE_BUFF = 912;

		public const int TOWER_UNSELECTABLE_BUFF = 913;

		public const int MANUAL_SKILL_BUFF = 910;

		/// <summary>
		/// ALIVE is 0, so a zero-initialised state reads as alive. The two dead states are 1 and 2.
		/// </summary>
		public const int UNIT_ALIVE_STATE_ALIVE = 0;

		public const int UNIT_ALIVE_STATE_BATTLE_DEAD = 1;

		public const int UNIT_ALIVE_STATE_REAL_DEAD = 2;

		public const int U1_UNIT_MAX = 1000;

		/// <summary>
		/// Apart from the shared 2, these are distinct powers of two (1, 2, 4, 8, 16, 32), so any
		/// combination ORed into one int sets separate bits.
		/// </summary>
		public const int UNIT_TYPE_CRIL = 1;

		public const int UNIT_TYPE_DOGGE = 2;

		public const int UNIT_TYPE_MONSTER = 8;

		public const int UNIT_TYPE_BUILDING = 4;

		public const int UNIT_TYPE_RESOURCE = 16;

		/// <summary>
		/// Shares 2 with UNIT_TYPE_DOGGE, so a comparison against either name matches both, and a
		/// stored 2 cannot say which was meant.
		/// </summary>
		public const int UNIT_TYPE_PET = 2;

		public const int UNIT_TYPE_UNKOWN = 32;

		/// <summary>
		/// MIN (0) and MAX (6) bracket the named ids 1 to 5. A loop from MIN up to but excluding
		/// MAX touches each named id plus 0.
		/// </summary>
		public const int MAT_COLOR_ID_MIN = 0;

		public const int MAT_COLOR_ID_COMMANDER_SKILL = 1;

		public const int MAT_COLOR_ID_UNIT_SKILL = 2;

		public const int MAT_COLOR_ID_COMMANDER_SKILL_GKJJ = 3;

		public const int MAT_COLOR_ID_BE_HIT_BY_HERO = 4;

		public const int MAT_COLOR_ID_BUILDING_SELECT = 5;

		public const int MAT_COLOR_ID_MAX = 6;

		/// <summary>
		/// MIN (0) and MAX (4) bracket the named ids 1 to 3.
		/// </summary>
		public const int MAT_SPECOLOR_ID_MIN = 0;

		public const int MAT_SPECOLOR_ID_BEHIT = 1;

		public const int MAT_SPECOLOR_ID_COMMANDER_SKILL = 2;

		public const int MAT_SPECOLOR_ID_BUFF = 3;

		public const int MAT_SPECOLOR_ID_MAX = 4;

		/// <summary>
		/// The tips codes run without gaps from 0 to 20, with NONE at 0 as the zero default.
		/// </summary>
		public const int CS_SLGTIPS_NONE = 0;

		public const int CS_SLGTIPS_BE_HIT = 1;

		public const int CS_SLGTIPS_DODGE = 2;

		public const int CS_SLGTIPS_FIRE = 3;

		public const int CS_SLGTIPS_HEAVYFIRE = 4;

		public const int CS_SLGTIPS_THUNDER = 5;

		public const int CS_SLGTIPS_HEAVYTHUNDER = 6;

		public const int CS_SLGTIPS_CRITICAL = 7;

		public const int CS_SLGTIPS_ARMOR = 8;

		public const int CS_SLGTIPS_TOUGH = 9;

		public const int CS_SLGTIPS_POISON = 10;

		public const int CS_SLGTIPS_HEAL = 11;

		public const int CS_SLGTIPS_LOSE_GOLD = 12;

		public const int CS_SLGTIPS_UPGRADE = 13;

		public const int CS_SLGTIPS_LEVELUP = 14;

		public const int CS_SLGTIPS_TIME_FROZEN = 15;

		public const int CS_SLGTIPS_POWER_UP = 16;

		public const int CS_SLGTIPS_BLEEDING = 17;

		public const int CS_SLGTIPS_BLEEDING_HURT = 18;

		public const int CS_SLGTIPS_BURN = 19;

		public const int CS_SLGTIPS_BURN_HURT = 20;

		/// <summary>
		/// The area types start at 1, so 0 names no type.
		/// </summary>
		public const int CSAREA_TYPE_ANTI_INVISIBLE = 1;

		public const int CSAREA_TYPE_INVINCIBLE = 2;

		public const int CSAREA_TYPE_MINECOLLECT = 3;

		public const int TERRAIN_HEIGHT = 54;

		/// <summary>
		/// The spawn modes run 1 to 4, with 0 matching none.
		/// </summary>
		public const int SPAWN_MODE_INTERVAL = 1;

		public const int SPAWN_MODE_PLAYER_CHOOSE = 2;

		public const int SPAWN_MODE_CONSUME = 3;

		public const int SPAWN_MODE_HYBRID = 4;

		/// <summary>
		/// The GM codes run 1 to 5.
		/// </summary>
		public const int CSGM_ADDMINE = 1;

		public const int CSGM_ADDGOLD = 2;

		public const int CSGM_ADDTECHUNLOCK = 3;

		public const int CSGM_SKILL_NOCD = 4;

		public const int CSGM_NPCINFO = 5;

		/// <summary>
		/// The five result codes cover 1 to 5 but are declared out of numeric order.
		/// </summary>
		public const int BATTLE_BLANCE = 3;

		public const int BATTLE_DEFEAT = 1;

		public const int BATTLE_NICK_LOSE = 2;

		public const int BATTLE_VICTORY = 5;

		public const int BATTLE_HEAD_WIN = 4;

		public const int AI_BEGINNER_MINE_UPGRAD = 1;

		public const int AI_BEGINNER_INVISIBLE = 2;

		public const int AI_BEGINNER_ANTI_INVISIBLE = 3;

		public const int AI_BEGINNER_NORM = 4;

		/// <summary>
		/// The born distance (25) is 10 less than the deactivate distance (35).
		/// </summary>
		public const int MOSTER_BORN_DISTANCE_FROM_HERO = 25;

		public const int MOSTER_DEACTIVE_DISTANCE_FROM_HERO = 35;

		/// <summary>
		/// UNKNOWN is 0, so a zero-initialised death reason reads as unknown.
		/// </summary>
		public const int DEAD_UNKNOWN = 0;

		public const int DEAD_SOLDIER_ATTACK = 1;

		public const int DEAD_SUICIDE = 2;

		public const int DEAD_MORPH = 3;

		public const int DEAD_DISAPPEAR = 4;

		public const int NEUTRAL_PLAYER_IDX = 9999;

		/// <summary>
		/// The POINT codes cover 1 to 5. BUILDING_OFFEST (1) is declared after 2 to 4.
		/// </summary>
		public const int POINT_TROOP_CENTER = 2;

		public const int POINT_SPECIAL_UNIT = 3;

		public const int POINT_SOLDIER_LINE = 4;

		public const int POINT_BUILDING_OFFEST = 1;

		public const int POINT_LAST_SKILL_POS = 5;

		public const int FINAL_ROUND_DELAY = 5;

		public const int CONFLICT_FRAME_MAX = 100;

		/// <summary>
		/// Adjacent to TRANSFER_SKILL_IMMEDIATELY_ID, which is one higher.
		/// </summary>
		public const int TRANSFER_SKILL_ID = 30001;

		public const int TRANSFER_SKILL_IMMEDIATELY_ID = 30002;

		public const int LINK_TYPE_MINE_DROPPER = 1;

		public const int MineLevelUpAdditionAdd = 30;

		/// <summary>
		/// FAIL is 0, so a zero-initialised result reads as failure.
		/// </summary>
		public class MAP_TRIGGER_COND_STATE
		{
			public const int FAIL = 0;

			public const int SUCCESS = 1;

			public const int SKIP = 2;
		}

		/// <summary>
		/// The eight values cover every combination in a fixed bit order. Bit 0 picks ANY over ALL,
		/// bit 1 picks OUTAREA over INAREA, and bit 2 picks OR over AND. For example,
		/// OUTAREA_AND_ANYCOND is 0b011 = 3.
		/// </summary>
		public class LMAP_TRIGGER_COND_LOGIC_TYPE
		{
			public const int INAREA_AND_ALLCOND = 0;

			public const int INAREA_AND_ANYCOND = 1;

			public const int OUTAREA_AND_ALLCOND = 2;

			public const int OUTAREA_AND_ANYCOND = 3;

			public const int INAREA_OR_ALLCOND = 4;

			public const int INAREA_OR_ANYCOND = 5;

			public const int OUTAREA_OR_ALLCOND = 6;

			public const int OUTAREA_OR_ANYCOND = 7;
		}

		/// <summary>
		/// NONE is 0 as the zero default; the conditions run 1 to 6.
		/// </summary>
		public class LMAP_TRIGGER_COND
		{
			public const int NONE = 0;

			public const int PLAYER_LEVEL_OVER = 1;

			public const int PLAYER_HAS_TAKE_MISSSION = 2;

			public const int PARENT_AREA_BOSS_DEAD = 3;

			public const int PARENT_AREA_ALL_DEAD = 4;

			public const int IN_REGION = 5;

			public const int PARENT_AREA_BOSS_ALIVE = 6;
		}

		/// <summary>
		/// NONE is 0, and the shapes run 1 to 3.
		/// </summary>
		public class LMAP_AREA_TYPE
		{
			public const int NONE = 0;

			public const int CIRCLE = 1;

			public const int RECT = 2;

			public const int FULL_MAP = 3;
		}

		/// <summary>
		/// NONE is 0, and the trigger functions run 1 to 8 without gaps.
		/// </summary>
		public class LMAP_TRIGGER_FUNC
		{
			public const int NONE = 0;

			public const int MONSTER_FRESH = 1;

			public const int STORY_LINE_TRIGGER = 2;

			public const int TIMELINE_TRIGGER = 3;

			public const int TRANSFER_TRIGGER = 4;

			public const int CHANGE_REGION = 5;

			public const int BOSS_BATTLE_BEGIN = 6;

			public const int BOSS_BATTLE_END = 7;

			public const int RESET_TRIGGER = 8;
		}

		/// <summary>
		/// The operations start at 1, so 0 names none.
		/// </summary>
		public class CSPlayerOperation
		{
			public const int ADD = 1;

			public const int SWITCH = 2;

			public const int ADD_MINE = 3;
		}

		/// <summary>
		/// The language codes are sparse and non-consecutive, ranging from 1 to 41, so they cannot
		/// index a compact array directly.
		/// </summary>
		public const int Chinese = 6;

		public const int ChineseTraditional = 41;

		public const int English = 10;

		public const int French = 14;

		public const int German = 15;

		public const int Italian = 21;

		public const int Japanese = 22;

		public const int Korean = 23;
		/// <summary>
		/// The lowest language code in the family.
		/// </summary>
		public const int Arabic = 1;
		public const int Portuguese = 28;
		public const int Russian = 30;
		public const int Spanish = 34;
		public const int Thai = 36;
	}
}
