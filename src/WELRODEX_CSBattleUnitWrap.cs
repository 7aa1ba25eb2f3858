/*
 * Exposes WELRODEX.CSBattleUnit to Lua scripts as a library named "WELRODEX.CSBattleUnit". Register
 * builds one table of callable methods and one of properties, then hands both to LuaScriptMgr,
 * naming CSBattleObj as the base type. Every method callback follows one path: read the unit from
 * stack slot 1, read the remaining arguments from later slots (Lua numbers become int or double,
 * other values become objects), call the matching unit member, push any results, and return how
 * many it pushed. Property callbacks use the indexing layout instead: the object is in slot 1 and,
 * for writes, the new value is in slot 3. Register has to run on a Lua state before any script
 * uses these names.
 */
using LuaInterface;

using System;
using UnityEngine;



/// <summary>
/// Holds only static Lua callbacks and keeps no per-unit data. Every call works on the unit object
/// that Lua passes in, so all state lives on that unit.
/// </summary>
public class WELRODEX_CSBattleUnitWrap
{
	/// <summary>
	/// The Type that GetClassType pushes to Lua. It is read once here and never reassigned in this
	/// class.
	/// </summary>
	private static System.Type classType = typeof(WELRODEX.CSBattleUnit);

	/// <summary>
	/// Empty instance constructor. Registration and all callbacks are static, so no instance of
	/// this class is needed to use the binding.
	/// </summary>
	public WELRODEX_CSBattleUnitWrap()
	{
	}

	/// <summary>
	/// Installs the binding on the given Lua state. Each LuaMethod pairs a script-visible string
	/// with a static callback, and each LuaField pairs a string with a getter and a setter. Scripts
	/// see only the strings. Renaming a C# callback therefore needs no script change, but editing a
	/// string breaks every script that uses the old name.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Method table. Lua names are case-sensitive, so GetCurtarget and GetCurTarget are two
		// distinct entries with two distinct callbacks. "New" maps to the constructor callback
		// rather than to a unit method, and "GetClassType" returns the cached Type.
		LuaMethod[] reg =
						{
							new LuaMethod("setCurDir", setCurDir),
							new LuaMethod("SwitchWeapon", SwitchWeapon),
							new LuaMethod("IsHeroUnit", IsHeroUnit),
							new LuaMethod("Recover", Recover),
							new LuaMethod("SetSkilMoveTargetPos", SetSkilMoveTargetPos),
							new LuaMethod("GetCurPosX", GetCurPosX),
							new LuaMethod("GetCurPosY", GetCurPosY),
							new LuaMethod("GetPosInfo", GetPosInfo),
							new LuaMethod("GetCurDirX", GetCurDirX),
							new LuaMethod("GetCurDirY", GetCurDirY),
							new LuaMethod("GetCurtarget", GetCurtarget),
							new LuaMethod("GetCurtargetID", GetCurtargetID),
							new LuaMethod("OnUpdate", OnUpdate),
							new LuaMethod("GetCurTarget", GetCurTarget),
							new LuaMethod("SetActive", SetActive),
							new LuaMethod("NeedReselectTarget", NeedReselectTarget),
							new LuaMethod("ReselectTarget", ReselectTarget),
							new LuaMethod("ReselectMultTargets", ReselectMultTargets),
							new LuaMethod("GetAvalidMultTargetsCount", GetAvalidMultTargetsCount),
							new LuaMethod("GetMultTargets", GetMultTargets),
							new LuaMethod("GetMultTargetLogicMultiTarget", GetMultTargetLogicMultiTarget),
							new LuaMethod("GetCurDir", GetCurDir),
							new LuaMethod("SetAITarget", SetAITarget),
							new LuaMethod("GetInt", GetInt),
							new LuaMethod("GetBool", GetBool),
							new LuaMethod("GetDouble", GetDouble),
							new LuaMethod("SetVal", SetVal),
							new LuaMethod("GetUnitAttr", GetUnitAttr),
							new LuaMethod("GetUnitMoveMode", GetUnitMoveMode),
							new LuaMethod("SetLevel", SetLevel),
							new LuaMethod("GetLevel", GetLevel),
							new LuaMethod("GenerateUnitFilter", GenerateUnitFilter),
							new LuaMethod("SetUnitFilter", SetUnitFilter),
							new LuaMethod("SetMoveBlockFilter", SetMoveBlockFilter),
							new LuaMethod("SetTargetFilter", SetTargetFilter),
							new LuaMethod("SetTargetTeamFilter", SetTargetTeamFilter),
							new LuaMethod("ChangeMoveBlockType", ChangeMoveBlockType),
							new LuaMethod("ChangeTargetType", ChangeTargetType),
							new LuaMethod("ChangeAITargetFilter", ChangeAITargetFilter),
							new LuaMethod("SetObjsInfos", SetObjsInfos),
							new LuaMethod("GetPackedPos", GetPackedPos),
							new LuaMethod("GetPackedDir", GetPackedDir),
							new LuaMethod("SetPosMoveTargetPos", SetPosMoveTargetPos),
							new LuaMethod("SetRoundWanderInfos", SetRoundWanderInfos),
							new LuaMethod("SetCircleMoverInfos", SetCircleMoverInfos),
							new LuaMethod("SetTeleportPos", SetTeleportPos),
							new LuaMethod("BeSelect", BeSelect),
							new LuaMethod("DisSelect", DisSelect),
							new LuaMethod("GetBeSelectedMarkCountByResID", GetBeSelectedMarkCountByResID),
							new LuaMethod("AddBeSelectedMarkCountByResID", AddBeSelectedMarkCountByResID),
							new LuaMethod("OnUnitMindCtrl", OnUnitMindCtrl),
							new LuaMethod("BeginSkillInCSharp", BeginSkillInCSharp),
							new LuaMethod("PinTableFromLua", PinTableFromLua),
							new LuaMethod("GetEnemyBaseDir", GetEnemyBaseDir),
							new LuaMethod("GetTeamIdx", GetTeamIdx),
							new LuaMethod("GetResID", GetResID),
							new LuaMethod("KeepFromDestroy", KeepFromDestroy),
							new LuaMethod("GetNetID", GetNetID),
							new LuaMethod("BeHealed", BeHealed),
							new LuaMethod("HealEnd", HealEnd),
							new LuaMethod("CanBeHealed", CanBeHealed),
							new LuaMethod("SetAttacker", SetAttacker),
							new LuaMethod("SetReasonCauseDeath", SetReasonCauseDeath),
							new LuaMethod("GetReasonCauseDeath", GetReasonCauseDeath),
							new LuaMethod("SetMurderer", SetMurderer),
							new LuaMethod("GetMurderer", GetMurderer),
							new LuaMethod("GetTempPlayerIdx", GetTempPlayerIdx),
							new LuaMethod("PushTempPlayerIdx", PushTempPlayerIdx),
							new LuaMethod("RemoveTempPlayerIdx", RemoveTempPlayerIdx),
							new LuaMethod("SetNeutralUnitInfoID", SetNeutralUnitInfoID),
							new LuaMethod("GetNeutralUnitInfo", GetNeutralUnitInfo),
							new LuaMethod("GetSummonSkillID", GetSummonSkillID),
							new LuaMethod("SetSummonOwner", SetSummonOwner),
							new LuaMethod("GetSummonOwner", GetSummonOwner),
							new LuaMethod("IsSummonUnit", IsSummonUnit),
							new LuaMethod("IsBase", IsBase),
							new LuaMethod("New", _CreateWELRODEX_CSBattleUnit),
							new LuaMethod("GetClassType", GetClassType),
						};

		// Property table. Entries with null as the setter (unitType through speed near the end)
		// have no write callback and can only be read from Lua. Every other entry has both a
		// getter and a setter.
		LuaField[] fields =
						{
							new LuaField("teamIdx", get_teamIdx, set_teamIdx),
							new LuaField("isPet", get_isPet, set_isPet),
							new LuaField("cageNetID", get_cageNetID, set_cageNetID),
							new LuaField("bornX", get_bornX, set_bornX),
							new LuaField("bornY", get_bornY, set_bornY),
							new LuaField("targetFilter", get_targetFilter, set_targetFilter),
							new LuaField("targetTeamFilter", get_targetTeamFilter, set_targetTeamFilter),
							new LuaField("moveBlockFilter", get_moveBlockFilter, set_moveBlockFilter),
							new LuaField("unitFilter", get_unitFilter, set_unitFilter),
							new LuaField("beSelectedTime", get_beSelectedTime, set_beSelectedTime),
							new LuaField("beSelectedMax", get_beSelectedMax, set_beSelectedMax),
							new LuaField("IsActive", get_IsActive, set_IsActive),
							new LuaField("followSaveDis", get_followSaveDis, set_followSaveDis),
							new LuaField("mainWeaponId", get_mainWeaponId, set_mainWeaponId),
							new LuaField("skillMoveTargetPos", get_skillMoveTargetPos, set_skillMoveTargetPos),
							new LuaField("posMoveTargetPos", get_posMoveTargetPos, set_posMoveTargetPos),
							new LuaField("teleportTargetPos", get_teleportTargetPos, set_teleportTargetPos),
							new LuaField("targetHitType", get_targetHitType, set_targetHitType),
							new LuaField("behaviacAI", get_behaviacAI, set_behaviacAI),
							new LuaField("SummonCtrl", get_SummonCtrl, set_SummonCtrl),
							new LuaField("BulletCtrl", get_BulletCtrl, set_BulletCtrl),
							new LuaField("SkillInstPool", get_SkillInstPool, set_SkillInstPool),
							new LuaField("StateCtrl", get_StateCtrl, set_StateCtrl),
							new LuaField("MultTargetsLogic", get_MultTargetsLogic, set_MultTargetsLogic),
							new LuaField("ConsumeSkillCtrl", get_ConsumeSkillCtrl, set_ConsumeSkillCtrl),
							new LuaField("CagePetCtrl", get_CagePetCtrl, set_CagePetCtrl),
							new LuaField("targetSortingMethod", get_targetSortingMethod, set_targetSortingMethod),
							new LuaField("targetSortingMethodParam", get_targetSortingMethodParam, set_targetSortingMethodParam),
							new LuaField("wanderRadiusFactor", get_wanderRadiusFactor, set_wanderRadiusFactor),
							new LuaField("wanderTick", get_wanderTick, set_wanderTick),
							new LuaField("wanderDirFactor", get_wanderDirFactor, set_wanderDirFactor),
							new LuaField("unitType", get_unitType, null),
							new LuaField("updateCollideFilter", get_updateCollideFilter, null),
							new LuaField("beSelectTime", get_beSelectTime, set_beSelectTime),
							new LuaField("realSpeed", get_realSpeed, null),
							new LuaField("isFightUnit", get_isFightUnit, null),
							new LuaField("wanderWhenReachTarget", get_wanderWhenReachTarget, null),
							new LuaField("moveToTeamFrontIncludeBuilding", get_moveToTeamFrontIncludeBuilding, null),
							new LuaField("isBuilding", get_isBuilding, null),
							new LuaField("isNPC", get_isNPC, null),
							new LuaField("npcid", get_npcid, null),
							new LuaField("skillRangeType", get_skillRangeType, null),
							new LuaField("speed", get_speed, null),
						};

		// Registers both tables under the dotted name and passes typeof(WELRODEX.CSBattleObj) as the
		// parent type. The same dotted string is given to GetNetObjectSelf in each method callback
		// below, so the two should be changed together.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSBattleUnit", typeof(WELRODEX.CSBattleUnit), reg, fields, typeof(WELRODEX.CSBattleObj));
	}

	/// <summary>
	/// Lua "New": builds a unit from a CSGameObjMgr and an AddUnitParam, then pushes it. The
	/// MonoPInvokeCallback attribute, present on every callback here, marks the method as callable
	/// from native code, which Mono needs on ahead-of-time compiled targets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSBattleUnit(IntPtr L)
	{
		// Counts every value on the stack. The dotted call CSBattleUnit.New(mgr, param) gives
		// exactly two. The colon form CSBattleUnit:New(mgr, param) adds the library table as a
		// third value and ends in the error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			// Slot 1 must hold the manager object and slot 2 the add-unit parameters. GetNetObject
			// converts each one before it is cast to the requested type.
			WELRODEX.CSGameObjMgr arg0 = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSGameObjMgr));
			WELRODEX.CSGameObjMgr.AddUnitParam arg1 = (WELRODEX.CSGameObjMgr.AddUnitParam)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSGameObjMgr.AddUnitParam));
			WELRODEX.CSBattleUnit obj = new WELRODEX.CSBattleUnit(arg0, arg1);
			// Pushes the new unit and reports one result, so Lua receives the unit as the single
			// return value of New.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Reached for any count other than two, for example New(mgr) with one argument. It raises
		// a Lua error that names the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSBattleUnit.New");
		return 0;
	}

	/// <summary>
	/// Lua GetClassType: pushes the cached classType so scripts can get the CSBattleUnit Type
	/// object. It reads no arguments and ignores anything passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	// get
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamIdx(IntPtr L)
	{
		// Getter pattern shared by every get_ callback: take the value in slot 1 and cast it to
		// CSBattleUnit. A null object casts to null. An object of an unrelated class makes the C#
		// cast throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		// On the null path the message depends on what slot 1 holds. A Lua table reports the
		// member name as unknown; any other type, such as nil, reports an attempt to index a nil
		// value.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
			}
		}

		// Pushes teamIdx and reports one result. Every getter in this class returns 1 and every
		// setter returns 0, matching the number of values each one leaves for Lua.
		LuaScriptMgr.Push(L, obj.teamIdx);

		return 1;
	}

	/// <summary>
	/// isPet: read with Push. set_isPet writes it from the boolean in slot 3 via GetBoolean, not
	/// from a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPet on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isPet);

		return 1;
	}

	/// <summary>
	/// cageNetID: read with Push. set_cageNetID truncates the Lua number to int, so a script
	/// writing 12.9 stores 12.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cageNetID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cageNetID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cageNetID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cageNetID);

		return 1;
	}

	/// <summary>
	/// bornX: read with Push. set_bornX stores the Lua number with no int cast, so a fractional
	/// value such as 3.25 keeps its fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bornX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornX on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bornX);

		return 1;
	}

	/// <summary>
	/// bornY: handled like bornX, read with Push and written back without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bornY(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornY on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bornY);

		return 1;
	}

	/// <summary>
	/// targetFilter: read with Push. set_targetFilter casts to int and writes the member directly.
	/// SetTargetFilter and ChangeTargetType are separate method entries that each take one int
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetFilter);

		return 1;
	}

	/// <summary>
	/// targetTeamFilter: read with Push and int-truncated on write. SetTargetTeamFilter is the
	/// matching method entry taking one int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetTeamFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetTeamFilter);

		return 1;
	}

	/// <summary>
	/// moveBlockFilter: read with Push and int-truncated on write. SetMoveBlockFilter and
	/// ChangeMoveBlockType are separate method entries, each taking one int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveBlockFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveBlockFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveBlockFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.moveBlockFilter);

		return 1;
	}

	/// <summary>
	/// unitFilter: read with Push and int-truncated on write. GenerateUnitFilter returns an int and
	/// SetUnitFilter takes one, so a value produced by the first fits both the second and this
	/// property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unitFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.unitFilter);

		return 1;
	}

	/// <summary>
	/// beSelectedTime: int-truncated on write. It is a different property from beSelectTime, which
	/// is registered near the end of the table with its own callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.beSelectedTime);

		return 1;
	}

	/// <summary>
	/// beSelectedMax: read with Push and int-truncated on write, so 2.5 is stored as 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectedMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedMax on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.beSelectedMax);

		return 1;
	}

	/// <summary>
	/// IsActive: read with Push and written through GetBoolean in set_IsActive. The SetActive
	/// method is a second entry point that also takes a boolean, but through a method call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsActive on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsActive);

		return 1;
	}

	/// <summary>
	/// followSaveDis: read with Push and written as a double without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_followSaveDis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.followSaveDis);

		return 1;
	}

	/// <summary>
	/// mainWeaponId: read with Push and int-truncated on write. SwitchWeapon is a separate method
	/// taking an int and a number; assigning this property does not call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainWeaponId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainWeaponId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainWeaponId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mainWeaponId);

		return 1;
	}

	/// <summary>
	/// skillMoveTargetPos: a CSPoint2D pushed with PushValue rather than Push. The setter reads a
	/// CSPoint2D object from slot 3, and SetSkilMoveTargetPos is a method entry taking the same
	/// type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillMoveTargetPos on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.skillMoveTargetPos);

		return 1;
	}

	/// <summary>
	/// posMoveTargetPos: a CSPoint2D pushed with PushValue. The setter expects a point object,
	/// while the SetPosMoveTargetPos method takes two plain numbers instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_posMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posMoveTargetPos on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.posMoveTargetPos);

		return 1;
	}

	/// <summary>
	/// teleportTargetPos: a CSPoint2D pushed with PushValue. The SetTeleportPos method takes two
	/// numbers rather than a point object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teleportTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teleportTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teleportTargetPos on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.teleportTargetPos);

		return 1;
	}

	/// <summary>
	/// targetHitType: read with Push and int-truncated on write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetHitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetHitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetHitType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetHitType);

		return 1;
	}

	/// <summary>
	/// behaviacAI: an object reference pushed with PushObject. The setter replaces the unit's
	/// reference with whatever CSBUCBehaviacAI object Lua places in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_behaviacAI(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name behaviacAI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index behaviacAI on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.behaviacAI);

		return 1;
	}

	/// <summary>
	/// SummonCtrl: pushed with PushObject. The setter casts slot 3 to CSBUCSummonCtrl and replaces
	/// the unit's reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SummonCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SummonCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SummonCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.SummonCtrl);

		return 1;
	}

	/// <summary>
	/// BulletCtrl: pushed with PushObject. The setter casts slot 3 to CSBUCBulleteCtrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BulletCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.BulletCtrl);

		return 1;
	}

	/// <summary>
	/// SkillInstPool: pushed with PushObject. The setter casts slot 3 to CSSkillInstPool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillInstPool(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.SkillInstPool);

		return 1;
	}

	/// <summary>
	/// StateCtrl: pushed with PushObject. The setter casts slot 3 to CSStateCtrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StateCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StateCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StateCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.StateCtrl);

		return 1;
	}

	/// <summary>
	/// MultTargetsLogic: pushed with PushObject and replaced through a CSMultTargetsLogic cast.
	/// GetMultTargetLogicMultiTarget is a method that hands Lua an int array instead of this
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MultTargetsLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MultTargetsLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MultTargetsLogic on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.MultTargetsLogic);

		return 1;
	}

	/// <summary>
	/// ConsumeSkillCtrl: pushed with PushObject. The setter casts slot 3 to CSBUCConsumeSkillCtrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ConsumeSkillCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ConsumeSkillCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ConsumeSkillCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ConsumeSkillCtrl);

		return 1;
	}

	/// <summary>
	/// CagePetCtrl: pushed with PushObject. The setter casts slot 3 to CSBUCCagePetCtrl; cageNetID
	/// and isPet are the plain-value properties registered near it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CagePetCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CagePetCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CagePetCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CagePetCtrl);

		return 1;
	}

	/// <summary>
	/// targetSortingMethod: read with Push and int-truncated on write. It is registered next to
	/// targetSortingMethodParam.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetSortingMethod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethod on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetSortingMethod);

		return 1;
	}

	/// <summary>
	/// targetSortingMethodParam: int-truncated on write too, so a fractional parameter such as 0.5
	/// arrives as 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetSortingMethodParam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethodParam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethodParam on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetSortingMethodParam);

		return 1;
	}

	/// <summary>
	/// wanderRadiusFactor: read with Push and written as a double without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderRadiusFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderRadiusFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderRadiusFactor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wanderRadiusFactor);

		return 1;
	}

	/// <summary>
	/// wanderTick: written as a double, unlike the ids and filters in this table, which are cast to
	/// int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderTick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderTick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderTick on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wanderTick);

		return 1;
	}

	/// <summary>
	/// wanderDirFactor: written as a double. SetRoundWanderInfos is a separate method taking three
	/// numbers; assigning this property does not call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderDirFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderDirFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderDirFactor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wanderDirFactor);

		return 1;
	}

	/// <summary>
	/// unitType: readable only, because its LuaField entry registers null as the setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.unitType);

		return 1;
	}

	/// <summary>
	/// updateCollideFilter: readable only; no setter is registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_updateCollideFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name updateCollideFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index updateCollideFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.updateCollideFilter);

		return 1;
	}

	/// <summary>
	/// beSelectTime: readable and writable, int-truncated on write, and kept apart from
	/// beSelectedTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.beSelectTime);

		return 1;
	}

	/// <summary>
	/// realSpeed: readable only. It is pushed with PushValue, the same call used for the CSPoint2D
	/// properties, while speed uses Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name realSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index realSpeed on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.realSpeed);

		return 1;
	}

	/// <summary>
	/// isFightUnit: readable only, pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFightUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isFightUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isFightUnit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isFightUnit);

		return 1;
	}

	/// <summary>
	/// wanderWhenReachTarget: readable only, pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderWhenReachTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderWhenReachTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderWhenReachTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wanderWhenReachTarget);

		return 1;
	}

	/// <summary>
	/// moveToTeamFrontIncludeBuilding: readable only, pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveToTeamFrontIncludeBuilding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveToTeamFrontIncludeBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveToTeamFrontIncludeBuilding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.moveToTeamFrontIncludeBuilding);

		return 1;
	}

	/// <summary>
	/// isBuilding: readable only. IsBase is a separate method that also returns a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isBuilding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isBuilding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isBuilding);

		return 1;
	}

	/// <summary>
	/// isNPC: readable only, registered next to npcid, which is also readable only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isNPC(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isNPC");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isNPC on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isNPC);

		return 1;
	}

	/// <summary>
	/// npcid: readable only, pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_npcid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npcid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npcid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.npcid);

		return 1;
	}

	/// <summary>
	/// skillRangeType: readable only, pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillRangeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillRangeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillRangeType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.skillRangeType);

		return 1;
	}

	/// <summary>
	/// speed: readable only and pushed with Push, unlike realSpeed, which uses PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.speed);

		return 1;
	}

	// set
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamIdx(IntPtr L)
	{
		// Setter pattern shared by every set_ callback: the same slot 1 lookup and null messages
		// as the getters. The new value is read from slot 3, after the object in slot 1 and the
		// member name in slot 2.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
			}
		}

		// Casting a double to int truncates toward zero, so a Lua 2.9 stores 2 and -2.9 stores -2.
		// Every other setter that casts to int behaves the same way.
		obj.teamIdx = (int)LuaScriptMgr.GetNumber(L, 3);

		// Setters push nothing, so they report zero results.
		return 0;
	}

	/// <summary>
	/// Writes isPet from the boolean that GetBoolean reads out of slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPet on a nil value");
			}
		}

		obj.isPet = LuaScriptMgr.GetBoolean(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes cageNetID after truncating the number in slot 3 to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cageNetID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cageNetID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cageNetID on a nil value");
			}
		}

		obj.cageNetID = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes bornX from slot 3 as a double, keeping any fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bornX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornX on a nil value");
			}
		}

		obj.bornX = LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes bornY from slot 3 as a double, keeping any fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bornY(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornY on a nil value");
			}
		}

		obj.bornY = LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes targetFilter directly. It does not go through SetTargetFilter or ChangeTargetType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
			}
		}

		obj.targetFilter = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes targetTeamFilter directly. It does not go through SetTargetTeamFilter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetTeamFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
			}
		}

		obj.targetTeamFilter = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes moveBlockFilter directly. Neither SetMoveBlockFilter nor ChangeMoveBlockType is
	/// called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveBlockFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveBlockFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveBlockFilter on a nil value");
			}
		}

		obj.moveBlockFilter = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes unitFilter directly. SetUnitFilter is not called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unitFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitFilter on a nil value");
			}
		}

		obj.unitFilter = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes beSelectedTime after int truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedTime on a nil value");
			}
		}

		obj.beSelectedTime = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes beSelectedMax after int truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectedMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedMax on a nil value");
			}
		}

		obj.beSelectedMax = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Assigns IsActive directly from a boolean. The SetActive method is not called on this path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsActive on a nil value");
			}
		}

		obj.IsActive = LuaScriptMgr.GetBoolean(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes followSaveDis as a double with no truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_followSaveDis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
			}
		}

		obj.followSaveDis = LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes mainWeaponId after int truncation. SwitchWeapon is not called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainWeaponId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainWeaponId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainWeaponId on a nil value");
			}
		}

		obj.mainWeaponId = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Converts slot 3 to a CSPoint2D with GetNetObject, casts it, and assigns it directly,
	/// separately from the SetSkilMoveTargetPos method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillMoveTargetPos on a nil value");
			}
		}

		obj.skillMoveTargetPos = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));

		return 0;
	}

	/// <summary>
	/// Assigns a CSPoint2D from slot 3. The SetPosMoveTargetPos method takes two numbers instead
	/// and is not used here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_posMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posMoveTargetPos on a nil value");
			}
		}

		obj.posMoveTargetPos = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));

		return 0;
	}

	/// <summary>
	/// Assigns teleportTargetPos from a CSPoint2D in slot 3. SetTeleportPos is not called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teleportTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teleportTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teleportTargetPos on a nil value");
			}
		}

		obj.teleportTargetPos = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));

		return 0;
	}

	/// <summary>
	/// Writes targetHitType after int truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetHitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetHitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetHitType on a nil value");
			}
		}

		obj.targetHitType = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Replaces the behaviacAI reference with the CSBUCBehaviacAI object from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_behaviacAI(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name behaviacAI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index behaviacAI on a nil value");
			}
		}

		obj.behaviacAI = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBUCBehaviacAI));

		return 0;
	}

	/// <summary>
	/// Replaces SummonCtrl with the CSBUCSummonCtrl object from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SummonCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SummonCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SummonCtrl on a nil value");
			}
		}

		obj.SummonCtrl = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBUCSummonCtrl));

		return 0;
	}

	/// <summary>
	/// Replaces BulletCtrl with the object from slot 3, cast to CSBUCBulleteCtrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BulletCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletCtrl on a nil value");
			}
		}

		obj.BulletCtrl = (WELRODEX.CSBUCBulleteCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBUCBulleteCtrl));

		return 0;
	}

	/// <summary>
	/// Replaces SkillInstPool with the CSSkillInstPool object from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkillInstPool(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
			}
		}

		obj.SkillInstPool = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSSkillInstPool));

		return 0;
	}

	/// <summary>
	/// Replaces StateCtrl with the CSStateCtrl object from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StateCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StateCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StateCtrl on a nil value");
			}
		}

		obj.StateCtrl = (WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSStateCtrl));

		return 0;
	}

	/// <summary>
	/// Replaces MultTargetsLogic with the CSMultTargetsLogic object from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MultTargetsLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MultTargetsLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MultTargetsLogic on a nil value");
			}
		}

		obj.MultTargetsLogic = (WELRODEX.CSMultTargetsLogic)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSMultTargetsLogic));

		return 0;
	}

	/// <summary>
	/// Replaces ConsumeSkillCtrl with the CSBUCConsumeSkillCtrl object from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ConsumeSkillCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ConsumeSkillCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ConsumeSkillCtrl on a nil value");
			}
		}

		obj.ConsumeSkillCtrl = (WELRODEX.CSBUCConsumeSkillCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBUCConsumeSkillCtrl));

		return 0;
	}

	/// <summary>
	/// Replaces CagePetCtrl with the CSBUCCagePetCtrl object from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CagePetCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CagePetCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CagePetCtrl on a nil value");
			}
		}

		obj.CagePetCtrl = (WELRODEX.CSBUCCagePetCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBUCCagePetCtrl));

		return 0;
	}

	/// <summary>
	/// Writes targetSortingMethod after int truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetSortingMethod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethod on a nil value");
			}
		}

		obj.targetSortingMethod = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes targetSortingMethodParam after int truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetSortingMethodParam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethodParam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethodParam on a nil value");
			}
		}

		obj.targetSortingMethodParam = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes wanderRadiusFactor as a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderRadiusFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderRadiusFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderRadiusFactor on a nil value");
			}
		}

		obj.wanderRadiusFactor = LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes wanderTick as a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderTick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderTick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderTick on a nil value");
			}
		}

		obj.wanderTick = LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes wanderDirFactor as a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderDirFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderDirFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderDirFactor on a nil value");
			}
		}

		obj.wanderDirFactor = LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// Writes beSelectTime after int truncation, independently of beSelectedTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectTime on a nil value");
			}
		}

		obj.beSelectTime = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	/// <summary>
	/// setCurDir: the count check includes the unit, so Lua passes the unit plus three values. For
	/// unit:setCurDir(0.6, 0.8, 1.9), arg0 is 0.6 and arg1 is 0.8, both left as doubles, while arg2
	/// is truncated to 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setCurDir(IntPtr L)
	{
		// CheckArgsCount fails the call when the count differs, before the unit is touched. A
		// missing or extra argument therefore errors here rather than inside the unit.
		LuaScriptMgr.CheckArgsCount(L, 4);
		// GetNetObjectSelf reads the receiver from slot 1, given the dotted type name. The colon
		// form unit:method(...) is what places the unit in that slot.
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.setCurDir(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// SwitchWeapon: slot 2 is truncated to int and slot 3 is passed as a double, for example
	/// unit:SwitchWeapon(2, 0.5). Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchWeapon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SwitchWeapon(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// IsHeroUnit: pushes the unit's bool answer as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHeroUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		bool o = obj.IsHeroUnit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Recover: takes only the unit, calls Recover, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Recover(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		obj.Recover();
		return 0;
	}

	/// <summary>
	/// SetSkilMoveTargetPos: slot 2 must hold a CSPoint2D object, which is cast after GetNetObject,
	/// unlike the two-number setters below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkilMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		obj.SetSkilMoveTargetPos(arg0);
		return 0;
	}

	/// <summary>
	/// GetCurPosX: pushes a double, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurPosX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double o = obj.GetCurPosX();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetCurPosY: pushes a double, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurPosY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double o = obj.GetCurPosY();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetPosInfo: the count check requires three values although only slot 1 is read. The two
	/// extra values stand where the out parameters are, as in local a, b = unit:GetPosInfo(0, 0).
	/// It returns both out values in declaration order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPosInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		// The out locals need no starting value; C# requires GetPosInfo to assign both before it
		// returns.
		double arg0;
		double arg1;
		obj.GetPosInfo(out arg0, out arg1);
		LuaScriptMgr.Push(L, arg0);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}

	/// <summary>
	/// GetCurDirX: pushes a double, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDirX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double o = obj.GetCurDirX();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetCurDirY: pushes a double, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDirY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double o = obj.GetCurDirY();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetCurtarget: pushes the returned CSBattleUnit with PushObject. This callback is separate
	/// from GetCurTarget, and because Lua names are case-sensitive, scripts reach each one only by
	/// its exact spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurtarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		WELRODEX.CSBattleUnit o = obj.GetCurtarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// GetCurtargetID: pushes an int rather than a unit object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurtargetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetCurtargetID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// OnUpdate: slot 2 is passed to the unit as a double without truncation; no result is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}

	/// <summary>
	/// GetCurTarget: pushes the returned CSBattleUnit with PushObject, separately from
	/// GetCurtarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		WELRODEX.CSBattleUnit o = obj.GetCurTarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// SetActive: reads a boolean from slot 2 with GetBoolean and passes it to the unit, a
	/// method-call route beside the IsActive property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	/// <summary>
	/// NeedReselectTarget: returns an int, not a bool, so Lua receives a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NeedReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.NeedReselectTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// ReselectTarget: takes only the unit and pushes the int it returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.ReselectTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// ReselectMultTargets: takes the unit plus four values. For unit:ReselectMultTargets(3, 2.5,
	/// 1.9, 0), arg0 is 3, arg1 stays 2.5, arg2 becomes 1 and arg3 is 0. Slot 3 is the only one
	/// left as a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReselectMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.ReselectMultTargets(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// GetAvalidMultTargetsCount: pushes the int count the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAvalidMultTargetsCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetAvalidMultTargetsCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetMultTargets: the int[] is pushed with PushArray, so Lua gets it as a single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int[] o = obj.GetMultTargets();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// GetMultTargetLogicMultiTarget: also returns an int[] pushed with PushArray as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultTargetLogicMultiTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int[] o = obj.GetMultTargetLogicMultiTarget();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// GetCurDir: returns a CSPoint2D pushed with PushValue, the same push used for the
	/// point-valued properties.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		WELRODEX.CSPoint2D o = obj.GetCurDir();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// SetAITarget: slot 2 is truncated to int and slot 3 stays a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAITarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetAITarget(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// GetInt: the key in slot 2 is truncated like every int argument here, so 4.7 asks for key 4.
	/// The int result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetBool: takes an int key and pushes the bool result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetBool(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetDouble: takes an int key and pushes the double result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetDouble(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// SetVal: an int key from slot 2 and a double from slot 3; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetVal(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// GetUnitAttr: takes an int and pushes a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetUnitAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetUnitMoveMode: pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitMoveMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetUnitMoveMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// SetLevel: passes slot 2 truncated to int, so 3.9 sets level 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLevel(arg0);
		return 0;
	}

	/// <summary>
	/// GetLevel: pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GenerateUnitFilter: slot 2 must hold a CSCUnitSDesc object and slot 3 is truncated to int.
	/// The int result has the same type that SetUnitFilter and the unitFilter property accept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GenerateUnitFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		CSCUnitSDesc arg0 = (CSCUnitSDesc)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCUnitSDesc));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GenerateUnitFilter(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// SetUnitFilter: passes one int to the unit instead of writing unitFilter directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetUnitFilter(arg0);
		return 0;
	}

	/// <summary>
	/// SetMoveBlockFilter: passes one int to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoveBlockFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetMoveBlockFilter(arg0);
		return 0;
	}

	/// <summary>
	/// SetTargetFilter: passes one int to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTargetFilter(arg0);
		return 0;
	}

	/// <summary>
	/// SetTargetTeamFilter: passes one int to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetTeamFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTargetTeamFilter(arg0);
		return 0;
	}

	/// <summary>
	/// ChangeMoveBlockType: passes one int to the unit, a second method entry alongside
	/// SetMoveBlockFilter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMoveBlockType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeMoveBlockType(arg0);
		return 0;
	}

	/// <summary>
	/// ChangeTargetType: passes one int to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeTargetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeTargetType(arg0);
		return 0;
	}

	/// <summary>
	/// ChangeAITargetFilter: passes one int to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeAITargetFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeAITargetFilter(arg0);
		return 0;
	}

	/// <summary>
	/// SetObjsInfos: eight values, the unit followed by seven numbers mapped in order from slot 2
	/// to arg0 through slot 8 to arg6, none truncated. All seven share one type, so swapping two
	/// script arguments is not caught here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjsInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		double arg3 = LuaScriptMgr.GetNumber(L, 5);
		double arg4 = LuaScriptMgr.GetNumber(L, 6);
		double arg5 = LuaScriptMgr.GetNumber(L, 7);
		double arg6 = LuaScriptMgr.GetNumber(L, 8);
		obj.SetObjsInfos(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// GetPackedPos: the count of two means one placeholder for the out parameter. The return value
	/// is pushed first and the out value second, as in local r, extra = unit:GetPackedPos(0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackedPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0;
		double o = obj.GetPackedPos(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// GetPackedDir: same layout as GetPackedPos, one placeholder argument and two results, return
	/// value first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackedDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0;
		double o = obj.GetPackedDir(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// SetPosMoveTargetPos: two numbers passed as doubles, unlike the posMoveTargetPos setter,
	/// which needs a CSPoint2D object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetPosMoveTargetPos(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// SetRoundWanderInfos: three numbers passed as doubles in slot order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRoundWanderInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetRoundWanderInfos(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// SetCircleMoverInfos: three numbers passed as doubles in slot order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCircleMoverInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetCircleMoverInfos(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// SetTeleportPos: two numbers passed as doubles, unlike the teleportTargetPos setter, which
	/// needs a point object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTeleportPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetTeleportPos(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// BeSelect: passes one int and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.BeSelect(arg0);
		return 0;
	}

	/// <summary>
	/// DisSelect: passes one int and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DisSelect(arg0);
		return 0;
	}

	/// <summary>
	/// GetBeSelectedMarkCountByResID: takes an int id and pushes an int count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBeSelectedMarkCountByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetBeSelectedMarkCountByResID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// AddBeSelectedMarkCountByResID: two ints, both truncated, so (7, 1.9) passes 7 and 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBeSelectedMarkCountByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddBeSelectedMarkCountByResID(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// OnUnitMindCtrl: takes only the unit and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitMindCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		obj.OnUnitMindCtrl();
		return 0;
	}

	/// <summary>
	/// BeginSkillInCSharp: the unit plus four values, each truncated to int, so 1001.0 arrives as
	/// 1001 and 2.6 as 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSkillInCSharp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.BeginSkillInCSharp(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// PinTableFromLua: only the unit is checked and passed; no further argument is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PinTableFromLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		obj.PinTableFromLua();
		return 0;
	}

	/// <summary>
	/// GetEnemyBaseDir: returns a CSPoint2D pushed with PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnemyBaseDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		WELRODEX.CSPoint2D o = obj.GetEnemyBaseDir();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// GetTeamIdx: pushes an int, a method-call counterpart to reading the teamIdx property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetTeamIdx();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetResID: pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetResID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// KeepFromDestroy: takes only the unit and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int KeepFromDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		obj.KeepFromDestroy();
		return 0;
	}

	/// <summary>
	/// GetNetID: pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetNetID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// BeHealed: takes only the unit and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeHealed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		obj.BeHealed();
		return 0;
	}

	/// <summary>
	/// HealEnd: takes only the unit and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HealEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		obj.HealEnd();
		return 0;
	}

	/// <summary>
	/// CanBeHealed: pushes the bool the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanBeHealed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		bool o = obj.CanBeHealed();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// SetAttacker: slot 2 must hold a CSBattleUnit object, cast after GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAttacker(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		WELRODEX.CSBattleUnit arg0 = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSBattleUnit));
		obj.SetAttacker(arg0);
		return 0;
	}

	/// <summary>
	/// SetReasonCauseDeath: passes one int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReasonCauseDeath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetReasonCauseDeath(arg0);
		return 0;
	}

	/// <summary>
	/// GetReasonCauseDeath: pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReasonCauseDeath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetReasonCauseDeath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// SetMurderer: takes a CSBattleUnit object, while GetMurderer hands back an int rather than a
	/// unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMurderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		WELRODEX.CSBattleUnit arg0 = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSBattleUnit));
		obj.SetMurderer(arg0);
		return 0;
	}

	/// <summary>
	/// GetMurderer: pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMurderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetMurderer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetTempPlayerIdx: two values, the unit and one placeholder for the out parameter. The return
	/// value is pushed first and the out int second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0;
		int o = obj.GetTempPlayerIdx(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// PushTempPlayerIdx: three ints, each truncated, passed in slot order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.PushTempPlayerIdx(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// RemoveTempPlayerIdx: passes one int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveTempPlayerIdx(arg0);
		return 0;
	}

	/// <summary>
	/// SetNeutralUnitInfoID: passes one int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNeutralUnitInfoID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetNeutralUnitInfoID(arg0);
		return 0;
	}

	/// <summary>
	/// GetNeutralUnitInfo: returns a CSCNeutralUnitDesc object pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNeutralUnitInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		CSCNeutralUnitDesc o = obj.GetNeutralUnitInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// GetSummonSkillID: pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonSkillID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int o = obj.GetSummonSkillID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// SetSummonOwner: two ints, both truncated, while GetSummonOwner returns a unit object rather
	/// than ints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSummonOwner(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSummonOwner(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// GetSummonOwner: two values, the unit and a placeholder for the out bool. The owner unit is
	/// pushed first and the bool second, as in local owner, flag = unit:GetSummonOwner(false).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonOwner(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		bool arg0;
		WELRODEX.CSBattleUnit o = obj.GetSummonOwner(out arg0);
		LuaScriptMgr.PushObject(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// IsSummonUnit: pushes the bool the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSummonUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		bool o = obj.IsSummonUnit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// IsBase: pushes the bool the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleUnit obj = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleUnit");
		bool o = obj.IsBase();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
