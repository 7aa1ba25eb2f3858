/*
 * Exposes WELRODEX.CSGameObjMgr to Lua scripts. Register builds one table of callable methods and
 * one of field accessors and hands both to LuaScriptMgr.RegisterLib under the dotted name
 * WELRODEX.CSGameObjMgr. Each entry is a static callback that takes the Lua state, reads its
 * arguments off the Lua stack, converts them to C# types, calls the matching manager member,
 * pushes any result and returns how many values it pushed. Instance entries take the manager from
 * stack slot 1 and their arguments from slot 2 onward. CreateInst, GetInst, DestroyInst and
 * OnGameRestart are static and read from slot 1. Four delegate-typed fields and CreateInst accept
 * either a C# delegate or a Lua function, and a Lua function is wrapped in a closure that calls
 * back into Lua.
 */
using LuaInterface;
using System;
using System.Collections.Generic;

public class WELRODEX_CSGameObjMgrWrap
{
	/// <summary>
	/// Must run before any Lua code refers to WELRODEX.CSGameObjMgr. The two arrays built here are
	/// the only route by which Lua reaches the callbacks below, so a callback left out of them
	/// cannot be called from scripts even though it still compiles.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback. The Lua name and the C# method name are the
		// same in every entry except New, which maps to _CreateWELRODEX_CSGameObjMgr. The strings
		// are what scripts call, so renaming one changes the script-facing API and breaks any Lua
		// caller without a C# compile error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("PlayerhasRune", PlayerhasRune),
			new LuaMethod("AddPlayerClientPoint", AddPlayerClientPoint),
			new LuaMethod("GetPlayerAttrLuaData", GetPlayerAttrLuaData),
			new LuaMethod("GetMapMemIndex", GetMapMemIndex),
			new LuaMethod("SetPlayerGameDBmodifier", SetPlayerGameDBmodifier),
			new LuaMethod("GetPlayerGameDBModifier", GetPlayerGameDBModifier),
			new LuaMethod("GetPlayerMiscVal", GetPlayerMiscVal),
			new LuaMethod("GetUnitSDescFromPlayerDBModifier", GetUnitSDescFromPlayerDBModifier),
			new LuaMethod("GetBuffSDescDescFromPlayerDBModifier", GetBuffSDescDescFromPlayerDBModifier),
			new LuaMethod("GetSkillStageDescFromPlayerDBModifier", GetSkillStageDescFromPlayerDBModifier),
			new LuaMethod("GetSummonUnitSDescFromPlayerDBModifier", GetSummonUnitSDescFromPlayerDBModifier),
			new LuaMethod("GetSkillSDescFromPlayerDBModifier", GetSkillSDescFromPlayerDBModifier),
			new LuaMethod("CreateInst", CreateInst),
			new LuaMethod("GetInst", GetInst),
			new LuaMethod("DestroyInst", DestroyInst),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("AddUnit", AddUnit),
			new LuaMethod("GetHeroNetID", GetHeroNetID),
			new LuaMethod("OnBornDelayFinish", OnBornDelayFinish),
			new LuaMethod("RemoveUnit", RemoveUnit),
			new LuaMethod("UpdateUnits", UpdateUnits),
			new LuaMethod("UpdateUnitsAI", UpdateUnitsAI),
			new LuaMethod("UpdateUnitsSkill", UpdateUnitsSkill),
			new LuaMethod("UpdateUnitsBuff", UpdateUnitsBuff),
			new LuaMethod("UpdateUnitsTargetLogic", UpdateUnitsTargetLogic),
			new LuaMethod("UpdateSpellField", UpdateSpellField),
			new LuaMethod("GetUnitByID", GetUnitByID),
			new LuaMethod("GetTeamFrontUnit", GetTeamFrontUnit),
			new LuaMethod("GetTeamFrontBuildings", GetTeamFrontBuildings),
			new LuaMethod("GetUnitCount", GetUnitCount),
			new LuaMethod("SetUnitAITarget", SetUnitAITarget),
			new LuaMethod("UnitReselectTarget", UnitReselectTarget),
			new LuaMethod("UnitReselectMultTargets", UnitReselectMultTargets),
			new LuaMethod("UnitGetMultTargets", UnitGetMultTargets),
			new LuaMethod("IsTeamFrontUnit", IsTeamFrontUnit),
			new LuaMethod("SetUnitSkillMoveTargetPos", SetUnitSkillMoveTargetPos),
			new LuaMethod("CalcDmgEffMods", CalcDmgEffMods),
			new LuaMethod("CalcBeDmgEffMods", CalcBeDmgEffMods),
			new LuaMethod("HasUnitsInBattleByResID", HasUnitsInBattleByResID),
			new LuaMethod("New", _CreateWELRODEX_CSGameObjMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter with a setter for one manager field. The last four pass null
		// as the setter, so raseID, randomSeed, sceneDesc and csLog are registered with read
		// access only. Adding a field here needs both callbacks written in the matching pattern
		// below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("luaAITemplates", get_luaAITemplates, set_luaAITemplates),
			new LuaField("luaSkillEffects", get_luaSkillEffects, set_luaSkillEffects),
			new LuaField("luaBuffEffectsTrigger", get_luaBuffEffectsTrigger, set_luaBuffEffectsTrigger),
			new LuaField("luaBuffEffectsRemove", get_luaBuffEffectsRemove, set_luaBuffEffectsRemove),
			new LuaField("targetsBlackList", get_targetsBlackList, set_targetsBlackList),
			new LuaField("teamFrontUnits", get_teamFrontUnits, set_teamFrontUnits),
			new LuaField("teamFrontFightUnits", get_teamFrontFightUnits, set_teamFrontFightUnits),
			new LuaField("teamFrontBuildings", get_teamFrontBuildings, set_teamFrontBuildings),
			new LuaField("teamFrontGroundUnits", get_teamFrontGroundUnits, set_teamFrontGroundUnits),
			new LuaField("teamFrontAirUnits", get_teamFrontAirUnits, set_teamFrontAirUnits),
			new LuaField("heroUnitID", get_heroUnitID, set_heroUnitID),
			new LuaField("cellpartition", get_cellpartition, set_cellpartition),
			new LuaField("navigation", get_navigation, set_navigation),
			new LuaField("EventTrigger", get_EventTrigger, set_EventTrigger),
			new LuaField("playerLuaData", get_playerLuaData, set_playerLuaData),
			new LuaField("SpellFieldMgr", get_SpellFieldMgr, set_SpellFieldMgr),
			new LuaField("IsCrashed", get_IsCrashed, set_IsCrashed),
			new LuaField("battleLuaData", get_battleLuaData, set_battleLuaData),
			new LuaField("raseID", get_raseID, null),
			new LuaField("randomSeed", get_randomSeed, null),
			new LuaField("sceneDesc", get_sceneDesc, null),
			new LuaField("csLog", get_csLog, null),
		};

		// Registers both tables under the dotted name, tied to the CSGameObjMgr type, with
		// System.Object given as the base type. The name string is the path Lua scripts use to
		// reach the class, and it must stay in step with the type name used by GetNetObjectSelf in
		// the instance methods.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSGameObjMgr", typeof(WELRODEX.CSGameObjMgr), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each static callback so native Lua can call it through a function
	/// pointer under ahead-of-time compilation, and every callback in this class carries it. This
	/// one backs the Lua name New and calls the six-argument constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSGameObjMgr(IntPtr L)
	{
		// Counts every value on the Lua stack. Only exactly six values build an object; a call
		// with five or seven values falls through to the error below rather than being padded or
		// trimmed.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 6)
		{
			// Lua numbers arrive as doubles, and the cast to Int32 truncates toward zero: 12.9
			// becomes 12 and -3.5 becomes -3. Slot 5 is the only string argument, and slots 1 to 4
			// and 6 are numbers.
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
			System.String arg4 = LuaScriptMgr.GetLuaString(L, 5);
			System.Int32 arg5 = (System.Int32)LuaScriptMgr.GetNumber(L, 6);
			WELRODEX.CSGameObjMgr obj = new WELRODEX.CSGameObjMgr(arg0, arg1, arg2, arg3, arg4, arg5);
			// PushObject places the new manager on the stack so Lua can hold it. Returning 1 tells
			// Lua that one result is waiting.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error and does not come back through normal flow, so the return
		// 0 after it only meets the method's int return type.
		LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSGameObjMgr.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is the static field at the end of this class. Lua receives the System.Type of
		// CSGameObjMgr, not of this wrapper.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every get_ callback: slot 1 is the object being indexed. When GetLuaObject
	/// gives null, the message depends on the Lua type of slot 1: a table is reported as an unknown
	/// member name, and anything else as indexing on a nil value. A non-null object of some other
	/// type fails at the cast instead, with an InvalidCastException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaAITemplates(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaAITemplates");
			else
				LuaDLL.luaL_error(L, "attempt to index luaAITemplates on a nil value");
		}

		// luaAITemplates holds a delegate, so it is pushed with Push, not PushObject. If a Lua
		// function was stored through the setter, this returns the C# closure that wraps it, not
		// the original Lua function.
		LuaScriptMgr.Push(L, obj.luaAITemplates);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaSkillEffects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaSkillEffects");
			else
				LuaDLL.luaL_error(L, "attempt to index luaSkillEffects on a nil value");
		}

		// Same delegate push as get_luaAITemplates, for the skill-effect helper delegate.
		LuaScriptMgr.Push(L, obj.luaSkillEffects);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaBuffEffectsTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsTrigger");
			else
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsTrigger on a nil value");
		}

		// Same delegate push, for the buff trigger helper delegate.
		LuaScriptMgr.Push(L, obj.luaBuffEffectsTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaBuffEffectsRemove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsRemove");
			else
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsRemove on a nil value");
		}

		// Same delegate push, for the buff remove helper delegate.
		LuaScriptMgr.Push(L, obj.luaBuffEffectsRemove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetsBlackList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetsBlackList");
			else
				LuaDLL.luaL_error(L, "attempt to index targetsBlackList on a nil value");
		}

		// PushObject is used because the field is a Dictionary of int to List<int>, a reference
		// type with no native Lua form.
		LuaScriptMgr.PushObject(L, obj.targetsBlackList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontUnits on a nil value");
		}

		// PushArray pushes the Int32[] field. The setter reads it back with GetArrayNumber<Int32>,
		// so reading and writing from Lua use matching array forms. The four other team-front
		// array getters below follow the same route.
		LuaScriptMgr.PushArray(L, obj.teamFrontUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontFightUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontFightUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontFightUnits on a nil value");
		}

		// Same array push as teamFrontUnits.
		LuaScriptMgr.PushArray(L, obj.teamFrontFightUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontBuildings(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontBuildings");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontBuildings on a nil value");
		}

		// This field is an int array. The GetTeamFrontBuildings method further down is a separate
		// member that returns one CSBattleUnit for a given int.
		LuaScriptMgr.PushArray(L, obj.teamFrontBuildings);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontGroundUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontGroundUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontGroundUnits on a nil value");
		}

		// Same array push as teamFrontUnits.
		LuaScriptMgr.PushArray(L, obj.teamFrontGroundUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontAirUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontAirUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontAirUnits on a nil value");
		}

		// Same array push as teamFrontUnits.
		LuaScriptMgr.PushArray(L, obj.teamFrontAirUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_heroUnitID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name heroUnitID");
			else
				LuaDLL.luaL_error(L, "attempt to index heroUnitID on a nil value");
		}

		// An int field, pushed with Push as a plain Lua number.
		LuaScriptMgr.Push(L, obj.heroUnitID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellpartition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cellpartition");
			else
				LuaDLL.luaL_error(L, "attempt to index cellpartition on a nil value");
		}

		// PushObject hands over the manager's CellPatition object. The type name is taken from the
		// setter's cast.
		LuaScriptMgr.PushObject(L, obj.cellpartition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_navigation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name navigation");
			else
				LuaDLL.luaL_error(L, "attempt to index navigation on a nil value");
		}

		// The CSNavigation object, pushed as a userdata reference.
		LuaScriptMgr.PushObject(L, obj.navigation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EventTrigger");
			else
				LuaDLL.luaL_error(L, "attempt to index EventTrigger on a nil value");
		}

		// The CSBUCEventTrigger object, pushed as a userdata reference.
		LuaScriptMgr.PushObject(L, obj.EventTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playerLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playerLuaData");
			else
				LuaDLL.luaL_error(L, "attempt to index playerLuaData on a nil value");
		}

		// An array of CSPlayerAttrLuaData, pushed with PushArray. The setter reads it back with
		// GetArrayObject.
		LuaScriptMgr.PushArray(L, obj.playerLuaData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpellFieldMgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SpellFieldMgr");
			else
				LuaDLL.luaL_error(L, "attempt to index SpellFieldMgr on a nil value");
		}

		// The CSSpellFieldMgr object, pushed as a userdata reference.
		LuaScriptMgr.PushObject(L, obj.SpellFieldMgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCrashed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsCrashed");
			else
				LuaDLL.luaL_error(L, "attempt to index IsCrashed on a nil value");
		}

		// A bool field, pushed as a Lua boolean. Lua scripts can also set it through
		// set_IsCrashed.
		LuaScriptMgr.Push(L, obj.IsCrashed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name battleLuaData");
			else
				LuaDLL.luaL_error(L, "attempt to index battleLuaData on a nil value");
		}

		// The CSBattleLuaData object, pushed as a userdata reference.
		LuaScriptMgr.PushObject(L, obj.battleLuaData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_raseID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name raseID");
			else
				LuaDLL.luaL_error(L, "attempt to index raseID on a nil value");
		}

		// Pushed with Push, as the other primitive fields are. No setter is registered for raseID.
		LuaScriptMgr.Push(L, obj.raseID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_randomSeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name randomSeed");
			else
				LuaDLL.luaL_error(L, "attempt to index randomSeed on a nil value");
		}

		// Pushed with Push. No setter is registered, so scripts can read randomSeed but not change
		// it through this binding.
		LuaScriptMgr.Push(L, obj.randomSeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneDesc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name sceneDesc");
			else
				LuaDLL.luaL_error(L, "attempt to index sceneDesc on a nil value");
		}

		// Pushed with PushObject. No setter is registered for sceneDesc.
		LuaScriptMgr.PushObject(L, obj.sceneDesc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_csLog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name csLog");
			else
				LuaDLL.luaL_error(L, "attempt to index csLog on a nil value");
		}

		// Pushed with PushObject. No setter is registered for csLog.
		LuaScriptMgr.PushObject(L, obj.csLog);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every set_ callback: slot 1 is the manager and slot 3 the new value. Slot
	/// 2 is never read. Returning 0 pushes nothing back, and the null-target check and its two
	/// messages are the same as in the getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaAITemplates(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaAITemplates");
			else
				LuaDLL.luaL_error(L, "attempt to index luaAITemplates on a nil value");
		}

		// The Lua type of slot 3 picks the route. Any value that is not a Lua function is fetched
		// as a CSharpAITemplatesHelper with GetNetObject, so a delegate made on the C# side is
		// stored as is.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.luaAITemplates = (WELRODEX.CSharpAITemplatesHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSharpAITemplatesHelper));
		}
		else
		{
			// A Lua function becomes a two-argument closure. It captures both the LuaFunction and
			// this call's Lua state pointer and uses them on every later call, long after this
			// setter has returned.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaAITemplates = (param0, param1) =>
			{
				// BeginPCall records the stack top. The two arguments are pushed and PCall runs
				// the function with 2 arguments. PopValues then collects the values returned above
				// that top, and EndPCall restores the stack. Only objs[0] is used, cast to
				// Boolean: a Lua function returning true, 5 yields true and the 5 is dropped.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaSkillEffects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaSkillEffects");
			else
				LuaDLL.luaL_error(L, "attempt to index luaSkillEffects on a nil value");
		}

		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 // Same non-function route as set_luaAITemplates, typed as CSharpSkillEffectHelper.
			 obj.luaSkillEffects = (WELRODEX.CSharpSkillEffectHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSharpSkillEffectHelper));
		}
		else
		{
			// The Lua function is wrapped in the same two-argument closure that returns a Boolean,
			// capturing func and the Lua state.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaSkillEffects = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaBuffEffectsTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsTrigger");
			else
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsTrigger on a nil value");
		}

		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 // Same non-function route, typed as CSharpBuffEffectTriggerHelper.
			 obj.luaBuffEffectsTrigger = (WELRODEX.CSharpBuffEffectTriggerHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSharpBuffEffectTriggerHelper));
		}
		else
		{
			// Same two-argument closure. Only the first Lua return value is used, as a Boolean.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaBuffEffectsTrigger = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaBuffEffectsRemove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsRemove");
			else
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsRemove on a nil value");
		}

		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 // Same non-function route, typed as CSharpBuffEffectRemoveHelper.
			 obj.luaBuffEffectsRemove = (WELRODEX.CSharpBuffEffectRemoveHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSharpBuffEffectRemoveHelper));
		}
		else
		{
			// Same two-argument closure wrapping the Lua function, with the same captured state
			// and first-value Boolean result.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaBuffEffectsRemove = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetsBlackList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetsBlackList");
			else
				LuaDLL.luaL_error(L, "attempt to index targetsBlackList on a nil value");
		}

		// Slot 3 is read as a Dictionary<int, List<int>> object. This method does not build a
		// dictionary from a Lua table's entries.
		obj.targetsBlackList = (Dictionary<int,List<int>>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int,List<int>>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontUnits on a nil value");
		}

		// GetArrayNumber<Int32> reads slot 3 as an Int32 array, and the field is replaced whole
		// with that array. The four setters that follow do the same for their own team-front
		// arrays.
		obj.teamFrontUnits = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontFightUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontFightUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontFightUnits on a nil value");
		}

		// Same whole-array replacement as set_teamFrontUnits.
		obj.teamFrontFightUnits = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontBuildings(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontBuildings");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontBuildings on a nil value");
		}

		// Same whole-array replacement, for the building id array.
		obj.teamFrontBuildings = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontGroundUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontGroundUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontGroundUnits on a nil value");
		}

		// Same whole-array replacement as set_teamFrontUnits.
		obj.teamFrontGroundUnits = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontAirUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamFrontAirUnits");
			else
				LuaDLL.luaL_error(L, "attempt to index teamFrontAirUnits on a nil value");
		}

		// Same whole-array replacement as set_teamFrontUnits.
		obj.teamFrontAirUnits = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_heroUnitID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name heroUnitID");
			else
				LuaDLL.luaL_error(L, "attempt to index heroUnitID on a nil value");
		}

		// Truncated like every other int read here: 7.8 becomes 7 and -0.5 becomes 0.
		obj.heroUnitID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellpartition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cellpartition");
			else
				LuaDLL.luaL_error(L, "attempt to index cellpartition on a nil value");
		}

		// Slot 3 must hold a CellPatition object, spelled as the type is declared.
		obj.cellpartition = (WELRODEX.CellPatition)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CellPatition));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_navigation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name navigation");
			else
				LuaDLL.luaL_error(L, "attempt to index navigation on a nil value");
		}

		// Slot 3 must hold a CSNavigation object.
		obj.navigation = (WELRODEX.CSNavigation)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSNavigation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EventTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EventTrigger");
			else
				LuaDLL.luaL_error(L, "attempt to index EventTrigger on a nil value");
		}

		// Slot 3 must hold a CSBUCEventTrigger object.
		obj.EventTrigger = (WELRODEX.CSBUCEventTrigger)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBUCEventTrigger));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playerLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playerLuaData");
			else
				LuaDLL.luaL_error(L, "attempt to index playerLuaData on a nil value");
		}

		// GetArrayObject<CSPlayerAttrLuaData> reads slot 3 as a typed array, which replaces the
		// field whole.
		obj.playerLuaData = LuaScriptMgr.GetArrayObject<WELRODEX.CSPlayerAttrLuaData>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpellFieldMgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SpellFieldMgr");
			else
				LuaDLL.luaL_error(L, "attempt to index SpellFieldMgr on a nil value");
		}

		// Slot 3 must hold a CSSpellFieldMgr object.
		obj.SpellFieldMgr = (WELRODEX.CSSpellFieldMgr)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSSpellFieldMgr));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsCrashed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsCrashed");
			else
				LuaDLL.luaL_error(L, "attempt to index IsCrashed on a nil value");
		}

		// GetBoolean converts slot 3 to the bool stored in IsCrashed.
		obj.IsCrashed = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name battleLuaData");
			else
				LuaDLL.luaL_error(L, "attempt to index battleLuaData on a nil value");
		}

		// Slot 3 must hold a CSBattleLuaData object.
		obj.battleLuaData = (WELRODEX.CSBattleLuaData)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBattleLuaData));
		return 0;
	}

	/// <summary>
	/// Pattern for every instance method below. CheckArgsCount counts the manager itself, so 3 here
	/// means self plus two numbers. GetNetObjectSelf reads slot 1 as the manager and is given the
	/// registered type name. Arguments then follow in slot order from 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerhasRune(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// The Boolean result is pushed as a Lua boolean, and 1 is returned for that single value.
		System.Boolean o = obj.PlayerhasRune(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPlayerClientPoint(IntPtr L)
	{
		// Four counted values: self, one int and two doubles. Slots 3 and 4 are passed as doubles
		// without truncation, unlike slot 2.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Double arg1 = LuaScriptMgr.GetNumber(L, 3);
		System.Double arg2 = LuaScriptMgr.GetNumber(L, 4);
		// No result is pushed, so return 0 gives Lua no values.
		obj.AddPlayerClientPoint(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerAttrLuaData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The player data object returned for the int key is pushed with PushObject.
		WELRODEX.CSPlayerAttrLuaData o = obj.GetPlayerAttrLuaData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMapMemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Only self is counted: GetMapMemIndex takes no arguments and its int result is pushed as
		// a number.
		System.Int32 o = obj.GetMapMemIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerGameDBmodifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 must hold a CSPlayerGameDBModifier object. Lua calls this by the exact name
		// SetPlayerGameDBmodifier with a lower-case m, while the getter below is
		// GetPlayerGameDBModifier.
		WELRODEX.CSPlayerGameDBModifier arg1 = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPlayerGameDBModifier));
		obj.SetPlayerGameDBmodifier(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerGameDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Returns the modifier object for the int key. It is pushed with PushObject, just as
		// SetPlayerGameDBmodifier reads it with GetNetObject.
		WELRODEX.CSPlayerGameDBModifier o = obj.GetPlayerGameDBModifier(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerMiscVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Two ints in, and a double result pushed unchanged as a Lua number.
		System.Double o = obj.GetPlayerMiscVal(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// The five Get...FromPlayerDBModifier callbacks share one shape: self plus two truncated
		// ints, with the returned description object pushed with PushObject.
		CSCUnitSDesc o = obj.GetUnitSDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffSDescDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Registered and called under the name GetBuffSDescDescFromPlayerDBModifier exactly as
		// spelled, with the doubled SDescDesc.
		CSCBuffSDesc o = obj.GetBuffSDescDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillStageDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Same shape, returning a CSCSkillStageDesc.
		CSCSkillStageDesc o = obj.GetSkillStageDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonUnitSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Same shape, returning a CSCSummonUnitSDesc.
		CSCSummonUnitSDesc o = obj.GetSummonUnitSDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Same shape, returning a CSCSkillSDesc.
		CSCSkillSDesc o = obj.GetSkillSDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Static entry, so there is no self. All seven counted values are arguments, read from slot 1.
	/// Unlike New, it takes an extra AI-templates callback in slot 4 and calls the static
	/// CreateInst factory instead of the constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInst(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		WELRODEX.CSharpAITemplatesHelper arg3 = null;
		// Slot 4 takes the same delegate-or-Lua-function choice as set_luaAITemplates, except that
		// the function is fetched with GetLuaFunction rather than ToLuaFunction.
		LuaTypes funcType4 = LuaDLL.lua_type_32(L, 4);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (WELRODEX.CSharpAITemplatesHelper)LuaScriptMgr.GetNetObject(L, 4, typeof(WELRODEX.CSharpAITemplatesHelper));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			// The closure captures func and this call's Lua state, and it returns the first Lua
			// result as a Boolean, the same way the setters' closures do.
			arg3 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		// Arguments after the callback move down one slot: slots 5, 6 and 7 here line up with
		// slots 4, 5 and 6 of New. Slot 6 is the string.
		System.Int32 arg4 = (System.Int32)LuaScriptMgr.GetNumber(L, 5);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 6);
		System.Int32 arg6 = (System.Int32)LuaScriptMgr.GetNumber(L, 7);
		// Whatever manager the factory returns is pushed with PushObject, so Lua receives it as
		// the result of CreateInst.
		WELRODEX.CSGameObjMgr o = WELRODEX.CSGameObjMgr.CreateInst(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInst(IntPtr L)
	{
		// Static: one counted value, the int key passed to GetInst. The returned manager is pushed
		// with PushObject.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		WELRODEX.CSGameObjMgr o = WELRODEX.CSGameObjMgr.GetInst(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyInst(IntPtr L)
	{
		// Static: two ints, passed in slot order to DestroyInst, and nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		WELRODEX.CSGameObjMgr.DestroyInst(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameRestart(IntPtr L)
	{
		// Static and argument-free. A call using Lua colon syntax would pass one extra value, and
		// then the count would not match 0.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELRODEX.CSGameObjMgr.OnGameRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Slot 2 must hold the nested AddUnitParam type. The CSBattleUnit that AddUnit returns is
		// pushed with PushObject.
		WELRODEX.CSGameObjMgr.AddUnitParam arg0 = (WELRODEX.CSGameObjMgr.AddUnitParam)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSGameObjMgr.AddUnitParam));
		WELRODEX.CSBattleUnit o = obj.AddUnit(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// One int in and an int result out, pushed as a Lua number.
		System.Int32 o = obj.GetHeroNetID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBornDelayFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Passes the truncated int on to OnBornDelayFinish and pushes nothing.
		obj.OnBornDelayFinish(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Passes the truncated int on to RemoveUnit and pushes nothing.
		obj.RemoveUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnits(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// The one argument stays a double, so fractional values reach the manager unchanged. The
		// six Update callbacks share this shape, and this binding imposes no order among them:
		// they run only when Lua calls them, in whatever order the script uses.
		System.Double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnits(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsAI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Same double-argument shape as UpdateUnits.
		System.Double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsAI(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Same double-argument shape as UpdateUnits.
		System.Double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsSkill(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Same double-argument shape as UpdateUnits.
		System.Double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsBuff(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsTargetLogic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Same double-argument shape as UpdateUnits.
		System.Double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsTargetLogic(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Same double-argument shape, forwarded to UpdateSpellField on the manager.
		System.Double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateSpellField(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The unit returned for the int id is pushed with PushObject.
		WELRODEX.CSBattleUnit o = obj.GetUnitByID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamFrontUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Two ints in, with the returned CSBattleUnit pushed with PushObject.
		WELRODEX.CSBattleUnit o = obj.GetTeamFrontUnit(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamFrontBuildings(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Returns one CSBattleUnit for the int argument, not the teamFrontBuildings int array that
		// the field getter exposes.
		WELRODEX.CSBattleUnit o = obj.GetTeamFrontBuildings(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		// Only self is counted, and the int result is pushed as a Lua number.
		System.Int32 o = obj.GetUnitCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitAITarget(IntPtr L)
	{
		// Four counted values: self, two truncated ints and a double kept as is.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetUnitAITarget(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The int result is pushed as a Lua number.
		System.Int32 o = obj.UnitReselectTarget(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitReselectMultTargets(IntPtr L)
	{
		// Six counted values: self, then int, int, double, int, int. Slot 4 is the only argument
		// not truncated.
		LuaScriptMgr.CheckArgsCount(L, 6);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Double arg2 = LuaScriptMgr.GetNumber(L, 4);
		System.Int32 arg3 = (System.Int32)LuaScriptMgr.GetNumber(L, 5);
		System.Int32 arg4 = (System.Int32)LuaScriptMgr.GetNumber(L, 6);
		obj.UnitReselectMultTargets(arg0,arg1,arg2,arg3,arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitGetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The Int32[] result is pushed with PushArray, as the team-front array fields are.
		System.Int32[] o = obj.UnitGetMultTargets(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTeamFrontUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The Boolean result is pushed as a Lua boolean.
		System.Boolean o = obj.IsTeamFrontUnit(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitSkillMoveTargetPos(IntPtr L)
	{
		// Self, one truncated int, then two doubles passed unchanged.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Double arg1 = LuaScriptMgr.GetNumber(L, 3);
		System.Double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetUnitSkillMoveTargetPos(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcDmgEffMods(IntPtr L)
	{
		// Three truncated ints in, and a double result pushed unchanged.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
		System.Double o = obj.CalcDmgEffMods(arg0,arg1,arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcBeDmgEffMods(IntPtr L)
	{
		// Five counted values: self plus four truncated ints. The double result is pushed
		// unchanged.
		LuaScriptMgr.CheckArgsCount(L, 5);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
		System.Int32 arg3 = (System.Int32)LuaScriptMgr.GetNumber(L, 5);
		System.Double o = obj.CalcBeDmgEffMods(arg0,arg1,arg2,arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasUnitsInBattleByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSGameObjMgr obj = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSGameObjMgr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// One truncated int in, and the Boolean result pushed as a Lua boolean.
		System.Boolean o = obj.HasUnitsInBattleByResID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Type handed to Lua by GetClassType. As a static field initializer, it is set before
	/// GetClassType can read it.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSGameObjMgr);
}
