/*
 * Maps several naming schemes for skill effects, hero skill slots, target sorting, fix functions,
 * skill types, targeting methods, range types, trigger events, break reasons and damage tips onto
 * CSGSU2 and CSConst numbers. Each constant is a compile-time alias, so code using these names
 * compares against the library numbers directly, and a change there carries through. Names with no
 * library counterpart are built from a neighbouring value (SKILLRANGE_OBJ_2D + 1,
 * TRIGGEREVENT_MEET_ENEMY_AUTO + 1) or given literals. Some library values are reached by two
 * names; SKILLTYPE_GUIDE, for example, appears in both SKILL_BREAK_TYPE and SkillType.
 */
namespace WELRODEX
{
    // 技能效果类型，同 CSGSU2.SKILLEFFECT_*
    public static class eCSSkillEffect
    {
        /// <summary>
        /// Each name is const, so these names can serve directly as case labels in a switch on an
        /// effect number.
        /// </summary>
        public const int Normal_Damage = CSGSU2.SKILLEFFECT_DAMAGE;
        public const int Attribute_Change = CSGSU2.SKILLEFFECT_ATTR_ADD;
        public const int Buff_Trigger = CSGSU2.SKILLEFFECT_BUFF_TRIGGER;
        public const int Recover_Attr = CSGSU2.SKILLEFFECT_ATTR_RECOVER;
        public const int Buff_Remove = CSGSU2.SKILLEFFECT_BUFF_REMOVE;
        public const int Siege_mode = CSGSU2.SKILLEFFECT_SIEGE_MODE;
        public const int Shield_add = CSGSU2.SKILLEFFECT_SHIELD_ADD;
        public const int Move = CSGSU2.SKILLEFFECT_MOVE;
        public const int Spell_Field = CSGSU2.SKILLEFFECT_SPELL_FIELD;
        /// <summary>
        /// Split_Damage maps to the guide effect, while Split_Damage_2 further down maps to the
        /// multi-target stage damage effect; they take different SKILLEFFECT_* names.
        /// </summary>
        public const int Split_Damage = CSGSU2.SKILLEFFECT_GUIDE;
        public const int Summon_Unit = CSGSU2.SKILLEFFECT_SUMMON_UNIT;
        public const int Simple_State = CSGSU2.SKILLEFFECT_SIMPLE_STATE;
        public const int Skill_Mapping_Trigger = CSGSU2.SKILLEFFECT_SKILL_MAPPING_TRIGGER;
        public const int Skill_Mapping_Remove = CSGSU2.SKILLEFFECT_SKILL_MAPPING_REMOVE;
        /// <summary>
        /// Disapear and Disapear_To_Enemy map to separate effects, and Summon_Destory and
        /// DeleteSummonUnit likewise take different SKILLEFFECT_* names.
        /// </summary>
        public const int Disapear = CSGSU2.SKILLEFFECT_DISAPEAR;
        public const int Special_State = CSGSU2.SKILLEFFECT_SPECIAL_STATE;
        public const int Anti_Invisible_Area = CSGSU2.SKILLEFFECT_ANTIAVISIBLE_AREA;
        public const int Summon_Destory = CSGSU2.SKILLEFFECT_SUMMON_DESTORY;
        public const int Rally_Begin = CSGSU2.SKILLEFFECT_RALLY_BEGIN;
        public const int Rally_CheckEnd = CSGSU2.SKILLEFFECT_RALLY_CHECK_END;
        public const int Remove_Simple_State = CSGSU2.SKILLEFFECT_REMOVE_SIMPLE_STATE;
        public const int Sucide = CSGSU2.SKILLEFFECT_SUCIDE;
        public const int Disapear_To_Enemy = CSGSU2.SKILLEFFECT_DISAPEAR_TO_ENEMY;
        public const int Save_attr = CSGSU2.SKILLEFFECT_SAVE_ATTR;
        public const int Buff_Clear = CSGSU2.SKILLEFFECT_CLEAR_BUFF;
        public const int Taunt_Bullet = CSGSU2.SKILLEFFECT_TAUNT_BULLET;
        public const int Link_Unit = CSGSU2.SKILLEFFECT_LINK_UNIT;
        public const int Add_Drop_Mine = CSGSU2.SKILLEFFECT_ADD_DROP_MINE;
        public const int AcidRain_Area = CSGSU2.SKILLEFFECT_ACIDRAIN_AREA;
        public const int MineCollector_Area = CSGSU2.SKILLEFFECT_MINE_COLLECTOR_AREA;
        public const int Refresh_AI = CSGSU2.SKILLEFFECT_REFRESH_AI;
        public const int Command_Skill_Stage = CSGSU2.SKILLEFFECT_CMDSKILL_STAGE;
        public const int Command_Skill_Proc = CSGSU2.SKILLEFFECT_CMDSKILL_PROC;
        public const int DestroySpellField = CSGSU2.SKILLEFFECT_DESTROY_SPELL_FIELD;
        public const int ReselectMultTargets = CSGSU2.SKILLEFFECT_RESELECT_MULTI_TARGETS;
        public const int RecoverAttrByTargetsCount = CSGSU2.SKILLEFFECT_ATTR_RECOVER_BY_TARGETS_COUNT;
        public const int ModifySkillProperty = CSGSU2.SKILLEFFECT_MODIFY_SKILL_PROPERTY;
        public const int Cure = CSGSU2.SKILLEFFECT_CURE;
        public const int InvincibleArea = CSGSU2.SKILLEFFECT_INVINCIBLE_AREA;
        public const int Replace_AI = CSGSU2.SKILLEFFECT_REPLACE_AI;
        public const int Summon_Neutral_Unit = CSGSU2.SKILLEFFECT_SUMMON_NEUTRAL_UNIT;
        public const int Summon_Unit_To_Killer = CSGSU2.SKILLEFFECT_SUMMON_UNIT_TO_KILLER;
        public const int Set_Scale = CSGSU2.SKILLEFFECT_SET_OBJ_SCALE;
        /// <summary>
        /// Go by value, not by name: Move_To_Caster takes the move-to-target effect, and
        /// MoveToTarget further down takes the set-born-position effect.
        /// </summary>
        public const int Move_To_Caster = CSGSU2.SKILLEFFECT_MOVE_TO_TARGET;
        public const int Split_Damage_2 = CSGSU2.SKILLEFFECT_MULTI_TARGET_STAGE_DAMAGE;
        public const int Stabbed = CSGSU2.SKILLEFFECT_STABBED;
        public const int HP_Absorb = CSGSU2.SKILLEFFECT_HP_ABSORB;
        public const int Show_or_Hide_U3dObj = CSGSU2.SKILLEFFECT_SET_U3DOBJ_VISIBLE;
        public const int Fake_Dead = CSGSU2.SKILLEFFECT_FAKE_DEAD;
        public const int Set_AI_Target = CSGSU2.SKILLEFFECT_SET_AI_TARGET;
        public const int Move_To_Base = CSGSU2.SKILLEFFECT_MOVE_TO_BASE;
        public const int Reset_Scale = CSGSU2.SKILLEFFECT_RESET_OBJ_SCALE;
        public const int Dead_FlyBall = CSGSU2.SKILLEFFECT_DEAD_FLY_BALL;
        /// <summary>
        /// From here on, several names carry a CSSkillEffect prefix, but they are still plain
        /// numbers in the same table.
        /// </summary>
        public const int CSSkillEffectSetMoveToPos = CSGSU2.SKILLEFFECT_SET_MOVE_TO_POS;
        public const int CSSkillEffectMoveAndStop = CSGSU2.SKILLEFFECT_MOVE_AND_STOP;
        public const int CSSkillEffectKillSelfSummonUnit = CSGSU2.SKILLEFFECT_KILL_SELF_SUMMON_UNIT;
        public const int CSSkillEffectBreakAllSkill = CSGSU2.SKILLEFFECT_BREAK_ALL_SKILL;
        public const int CSSkillEffectSummonUnit2 = CSGSU2.SKILLEFFECT_SUMMON_UNIT2;
        public const int CSSkillEffectChangeInvisibility = CSGSU2.SKILLEFFECT_CHANGE_INVISIBILITY;
        public const int CSSkillJumpUp = CSGSU2.SKILLEFFECT_JUMP_UP;
        public const int CSSkillEffectChangeProperty = CSGSU2.SKILLEFFECT_CAHNGE_PROPERTY;
        public const int Rotate = CSGSU2.SKILLEFFECT_ROTATE;
        public const int MoveToTarget = CSGSU2.SKILLEFFECT_SET_BORN_POS;
        public const int Spwn_Spawn_Unit_immediat = CSGSU2.SKILLEFFECT_SPAWN_UNIT_IMMEDIAT;
        public const int ChangeArmorType = CSGSU2.SKILLEFFECT_SET_ARMOR_TYPE;
        public const int TowerCastSkill = CSGSU2.SKILLEFFECT_TOWER_CAST_SKILL;
        public const int TowerAddBuff = CSGSU2.SKILLEFFECT_TOWER_ADD_BUFF;
        public const int BreakOtherSkill = CSGSU2.SKILLEFFECT_BREAK_OTHER_SKILL;
        public const int TowerRemoveBuff = CSGSU2.SKILLEFFECT_TOWER_REMOVE_BUFF;
        public const int HideHealthbar = CSGSU2.SKILLEFFECT_HIDE_HEALTH_BAT;
        public const int Teleport = CSGSU2.SKILLEFFECT_TELEPORT;
        public const int MineGiven = CSGSU2.SKILLEFFECT_MINE_GIVEN;
        public const int SetKillerPlayerState = CSGSU2.SKILLEFFECT_SET_KILLER_PLAYER_STATE;
        public const int SetKillerTeamPlayerState = CSGSU2.SKILLEFFECT_SET_KILLER_TEAM_PLAYER_STATE;
        public const int SetInvisibleMatIndex = CSGSU2.SKILLEFFECT_SET_INVISIBLE_MAT_INDEX;
        public const int DeleteSummonUnit = CSGSU2.SKILLEFFECT_DELETE_SUMMON_UNIT;
        public const int BulletCost = CSGSU2.SKILLEFFECT_BULLET_COST;
    }

    public static class CSHeroSkillType
    {
        /// <summary>
        /// NORMAL_ATTACK and ULTIMATE_SKILL are hero weapon-skill slots, and MAX is the CSConst
        /// bound for those slots.
        /// </summary>
        public const int NORMAL_ATTACK = CSConst.HERO_SKILL_WEAPON_NORM;
        public const int ULTIMATE_SKILL = CSConst.HERO_SKILL_WEAPON_ULTIMATE;
        public const int MAX = CSConst.HERO_SKILL_MAX;
    }

    public static class MultTargetSortType
    {
        /// <summary>
        /// Each sort kind takes one CSConst.MULT_TARGET_FUN_* value.
        /// </summary>
        public const int SORT_TARGET_NORMAL = CSConst.MULT_TARGET_FUN_NORM;
        public const int SORT_TARGET_LOSE_HP = CSConst.MULT_TARGET_FUN_LOSE_HP;
        public const int SORT_TARGET_GUIDE = CSConst.MULT_TARGET_FUN_GUIDE;
        public const int SORT_TARGET_MANUAL_SKILL = CSConst.MULT_TARGET_FUN_MANUAL_SKILL;
    }

    public static class CSEFixImpactFunc
    {
        public const int FIX_FUNC_TARGET_DIS = CSGSU2.FFD_TARGET_DISTANCE;
        public const int FIX_FUNC_TARGET_DIS_SECTION = CSGSU2.FFD_TARGET_DISTANCE_SECTION;
        public const int FIX_FUNC_SELF_ATTR = CSGSU2.FFD_SELF_ATTR;
        public const int FIX_FUNC_SAVE_ATTR = CSGSU2.FFD_SAVE_ATTR;
        public const int FIX_FUNC_BUFF_LAYER = CSGSU2.FFD_BUFF_LAYER;
        public const int FIX_FUNC_TARGET_ATTR = CSGSU2.FFD_TARGET_ATTR;
        public const int FIX_FUNC_TARGET_ATTR2 = CSGSU2.FFD_TARGET_ATTR_2;
        public const int FIX_FUNC_SELF_ATTR_TO_ATTR = CSGSU2.FFD_SELF_ATTR_TO_ATTR;
        public const int FIX_FUNC_SPELL_FIELDTIME_NECT_MYWAVE = CSGSU2.FFD_SPELL_FIELD_TIME_NEXT_MY_WAVE;
        public const int FIX_FUNC_SPECIAL_STATE_DATA = CSGSU2.FFD_SPECIAL_STATE_DATA;
        /// <summary>
        /// The pet-hurt name maps to the is-pet fix function, not to a hurt value.
        /// </summary>
        public const int FIX_FUNC_PET_HURT_DATA = CSGSU2.FFD_IS_PET;
    }

    // 技能类型，同 CSGSU2.SKILLTYPE_*
    public static class SKILL_BREAK_TYPE
    {
        /// <summary>
        /// SBT_GUIDE_HERAL takes the guide-cure type and SBT_SHOOT_READY takes the guided
        /// shoot-attack type; SkillType below reuses three of these values under other names.
        /// </summary>
        public const int SBT_GUIDE = CSGSU2.SKILLTYPE_GUIDE;
        public const int SBT_GUIDE_HERAL = CSGSU2.SKILLTYPE_GUIDE_CURE;
        public const int SBT_MULTGUIDE = CSGSU2.SKILLTYPE_MULTI_GUIDE;
        public const int SBT_SHOOT_READY = CSGSU2.SKILLTYPE_GUIDE_SHOOT_ATK;
    }

    public static class SkillType
    {
        public const int AtkGuide = CSGSU2.SKILLTYPE_GUIDE;
        public const int Heal = CSGSU2.SKILLTYPE_GUIDE_CURE;
        public const int AtkTarget = CSGSU2.SKILLTYPE_GUIDE_SHOOT_ATK;
        /// <summary>
        /// Dart is the only SkillType value that SKILL_BREAK_TYPE does not also name: it is the
        /// common shoot attack.
        /// </summary>
        public const int Dart = CSGSU2.SKILLTYPE_COMMON_SHOOT_ATK;
    }

    // 选目标方式，同 CSGSU2.SELECTTARGET_*
    public static class CSSTargetingMethod
    {
        /// <summary>
        /// The three methods are the selected multi-targets, cage-to-cure and set-point selections.
        /// </summary>
        public const int SelectTargetMult = CSGSU2.SELECTTARGET_SELECTED_MULTI_TARGETS;
        public const int SelectTargetForAttackerCagePetCircle = CSGSU2.SELECTTARGET_CAGE_TO_CURE;
        public const int SelectTargetForAttackerSkillHitPoint = CSGSU2.SELECTTARGET_SET_POINT;
    }

    // 技能范围类型，同 CSGSU2.SKILLRANGE_*；SKILLRANGE_OBJ 落在 FindTargetImpl 的 default（只打目标本身），
    // SRT_FIRST 没有对应的 SKILLRANGE_*，取表外的值
    public static class SKILL_RANGE_TYPE
    {
        /// <summary>
        /// Derived as one above SKILLRANGE_OBJ_2D; for example, if that value were 12, SRT_FIRST
        /// would be 13.
        /// </summary>
        public const int SRT_FIRST = CSGSU2.SKILLRANGE_OBJ_2D + 1;
        public const int SRT_CIRCLE = CSGSU2.SKILLRANGE_CIRCLE;
        public const int SRT_RECT = CSGSU2.SKILLRANGE_RECT;
        public const int SRT_SECTOR = CSGSU2.SKILLRANGE_SECTOR;
        /// <summary>
        /// Go by value, not by name: SRT_JUMP is the ray range, SRT_SELFRECT the forward rectangle,
        /// SRT_RECT_SELF the out-building range and SRT_DIRECTION_FIXED the radius-fixed rectangle.
        /// </summary>
        public const int SRT_JUMP = CSGSU2.SKILLRANGE_RAY;
        /// <summary>
        /// These two names are the no-buff and has-buff object ranges.
        /// </summary>
        public const int SRT_BUC_RANGE_DEPRECATED = CSGSU2.SKILLRANGE_NO_BUFF_OBJ;
        public const int RANGE_WITH_BUFF = CSGSU2.SKILLRANGE_HAS_BUFF_OBJ;
        public const int SRT_SELFRECT = CSGSU2.SKILLRANGE_FOWARD_RECT;
        public const int SRT_RECT_SELF = CSGSU2.SKILLRANGE_OUTBUILDING;
        public const int SRT_DIRECTION_FIXED = CSGSU2.SKILLRANGE_RADIUS_FIX_RECT;
        public const int SRT_BUC_RANGE = CSGSU2.SKILLRANGE_OBJ_2D;
    }

    // 技能触发事件，同 CSGSU2.TRIGGEREVENT_*
    public static class SKILL_TRIGGER
    {
        public const int NONE = CSGSU2.TRIGGEREVENT_NONE;
        public const int CHARACTER_ATTACK = CSGSU2.TRIGGEREVENT_ATTACK_BEGIN;
        public const int UNIT_DIE = CSGSU2.TRIGGEREVENT_DEATH;
        /// <summary>
        /// FREE fires automatically on cooldown, and ATTACK_AT_TARGET fires automatically on
        /// entering battle.
        /// </summary>
        public const int FREE = CSGSU2.TRIGGEREVENT_CD_AUTO;
        public const int ATTACK_AT_TARGET = CSGSU2.TRIGGEREVENT_ENTER_BATTLE_AUTO;
        public const int MEET_ENEMY = CSGSU2.TRIGGEREVENT_MEET_ENEMY_AUTO;
        /// <summary>
        /// Derived rather than taken from a CSGSU2 name: for example, if
        /// TRIGGEREVENT_MEET_ENEMY_AUTO were 5, ON_STUN would be 6.
        /// </summary>
        public const int ON_STUN = CSGSU2.TRIGGEREVENT_MEET_ENEMY_AUTO + 1;
    }

    public static class CSSubLuaEvent
    {
        /// <summary>
        /// These Lua event ids reuse trigger event numbers: the first-find-target trigger and the
        /// target-changed trigger.
        /// </summary>
        public const int LuaCS_UNIT_EID_SELECT_TARGET = CSGSU2.TRIGGEREVENT_FIRST_FINDTARGET;
        public const int LuaCS_UNIT_EID_TARGET_CHANGED = CSGSU2.TRIGGEREVENT_TARGET_CHG;
    }

    public static class CSESkillTriggerType
    {
        /// <summary>
        /// Being hurt maps to the be-damaged trigger event.
        /// </summary>
        public const int CSEST_BY_GET_HURT = CSGSU2.TRIGGEREVENT_BE_DAMAGED;
    }

    // 技能打断原因，同 CSConst.CSSBR_*
    public static class SKILL_BREAK_REASON
    {
        /// <summary>
        /// An active break maps to a forced break, and hand-injured maps to a beat-back.
        /// </summary>
        public const int ACTIVE_BREAK = CSConst.CSSBR_FORCE_BREAK;
        public const int HAND_INJURED = CSConst.CSSBR_BEATBACK;
    }

    public static class CSBuffData
    {
        /// <summary>
        /// Takes CSConst's stiffness special-buff value.
        /// </summary>
        public const int TyBind = CSConst.SPECBUFF_STIFFNESS;
    }

    public static class HERO_BULLET_TYPE
    {
        /// <summary>
        /// This is not a separate bullet-type number: it reuses BULLETDATAIDX's index 1, so the
        /// type and the slot holding the current bullet count are the same number.
        /// </summary>
        public const int HBT_NORMAL = BULLETDATAIDX.HERO_CURRENT_BULLET_NUM;
    }

    public static class eBattleAreaType
    {
        /// <summary>
        /// Takes CSConst's anti-invisible area type.
        /// </summary>
        public const int ANTI_INVISIBLE = CSConst.CSAREA_TYPE_ANTI_INVISIBLE;
    }

    public static class ModelNumber
    {
        public const int CriModelNumber_800 = 800;
        public const int DodgeModelNumber_300 = 300;
        public const int BloodSuckModelNumber_500 = 500;
    }

    public static class CSEDamageSwitch
    {
        /// <summary>
        /// The damage switches reuse the SLG tip codes for dodge, critical and armor; DMG_SHIELD
        /// maps to the armor tip.
        /// </summary>
        public const int DMG_DODGE = CSConst.CS_SLGTIPS_DODGE;
        public const int DMG_CRI = CSConst.CS_SLGTIPS_CRITICAL;
        public const int DMG_SHIELD = CSConst.CS_SLGTIPS_ARMOR;
    }
}
