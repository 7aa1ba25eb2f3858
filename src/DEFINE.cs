using WELRODEX;

// Ids and limits that RootAgent's behaviour-tree methods compare with. Where the same id stands in
// CSConst or CSGSU2 it is taken from there.
public static class DEFINE
{
	// LuaData.HasState: the unit is dead (CSBUS_DEAD)
	public const int CS_RUN_LUA_STATE_DEAD = CSConst.CSBUS_DEAD;

	// LuaData.HasSimpleState: the unit can't act (RootAgent.CastSkill reads state 2 as "escape")
	public const int CS_RUN_LUA_STATE_ESCAPE = CSGSU2.UNITSS_CANT_ACTION;

	// LuaData.SimpleStateGet: the unit is in the main city
	public const int CS_RUN_LUA_STATE_IN_CITY = CSGSU2.UNITSS_UNIT_IN_MAIN_CITY;

	// sceneDesc.scene_type of the daily instance
	public const int CS_SCENE_TYPE_DAYLI_INST = CSGSU2.SCENE_TYPE_DAILY_INST;

	// LuaData.GetUnitMoveMode: the hero moved by the player (CSMovement's hero mover)
	public const int CS_UNIT_MOVE_MODE_JOYSTICK = CSConst.CS_MOVE_HERO;

	// size of a buffer of unit ids, as the unit id arrays of CSBattleUnitArrayPool
	public const int CS_MAX_UNIT_COUNT_IN_POOL = 256;

	// seconds since the hero's last attack within which it counts as fighting; the trees use 5 s
	// windows for the same question
	public const double CS_HERO_FIGHTING_TIME = 5.0;

	// CSCUnitTipsDesc.attack_type of a ranged unit; the code names no value: melee 0 and shoot 1 as
	// in SIMP_SKILL_TYPE_*
	public const int CS_BATTLE_ATK_TYPE_ARRACK_RANGE = CSGSU2.SIMP_SKILL_TYPE_SHOOT;

	// CSCSkillSDesc.skilltype of hero skills cast without a range check; the code names no value and
	// none of CSGSU2's SKILLTYPE_* (below SKILLTYPE_MAX) reads as one of them
	public const int CS_ACTIVE_SKILL_INSTANT_CAST = CSGSU2.SKILLTYPE_MAX;
	public const int CS_ACTIVE_SKILL_PERSIST_CAST = CSGSU2.SKILLTYPE_MAX + 1;

	// CSCSkillSDesc.targeting_method of a hero skill cast on the selected target; the code names no
	// value: 2, the method after the front sector (1) that CSBUCSkillInst names
	public const int CS_ACT_INST_TARGET_TYPE_NEED_SEL_TARGET = 2;

	// unit attribute ids (CSAttrContainer.GetVal / SetVal), CSGSU2's CSATTR_* as Lua writes them
	public static class CS_ATTR_TYPE
	{
		public const int CS_AKEY_RADIUS = CSGSU2.CSATTR_RADIUS;

		// read only by IsTargetInVisionRange
		public const int CS_AKEY_TARGET_RANGE = CSGSU2.CSATTR_VISION_RANGE;

		// extra range of a ranged unit
		public const int CS_AKEY_TARGET_RANGE_MIN = CSGSU2.CSATTR_LONG_SKILL_RANGE_ADD;

		// net id of the unit the hero is sent to interact with
		public const int CS_AKEY_INTERACT_TARGET_ID = CSGSU2.CSATTR_MOVE_TO_TARGET_NETID;

		// index of the hero skill queued for the AI; CSSkillInstPool.NoticeTriggerHeroSkill clears it
		public const int CS_AKEY_TRIGGER_HERO_SKILL_ID = CSGSU2.CSATTR_CUR_HERO_SKILL_IDX;

		public const int CS_AKEY_BATTLE_TIME = CSGSU2.CSATTR_TIME_SINCE_LAST_BE_ATTACK;

		public const int CS_AKEY_ATTACK_TIME = CSGSU2.CSATTR_TIME_SINCE_LAST_ATTACK;

		// index into CSGameObjMgr.playerLuaData
		public const int CS_AKEY_MASTER_ID = CSGSU2.CSATTR_OWN_PLAYER_IDX;
	}
}
