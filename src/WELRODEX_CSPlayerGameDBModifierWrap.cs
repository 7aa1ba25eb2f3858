/*
 * Exposes a game-data modifier object to Lua. Scripts can create one, read or replace its five
 * description dictionaries, and call its lookup and modify operations. Register must run first: it
 * binds each Lua-visible name to one static callback in this class. Each callback gets only the
 * Lua state pointer, reads its arguments from the Lua stack by position, and returns the number of
 * values it pushed back. Method wrappers forward to the instance in slot 1, and ids and indexes
 * arrive as Lua numbers and are truncated to int before forwarding.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds no instance state of its own; everything Lua reaches goes through the static callbacks
/// below and the shared classType field.
/// </summary>
public class WELRODEX_CSPlayerGameDBModifierWrap
{
	public WELRODEX_CSPlayerGameDBModifierWrap()
	{
	}

	/// <summary>
	/// Builds the name-to-callback tables and hands them to LuaScriptMgr.RegisterLib under the
	/// dotted type name, with object as the declared base type, so Lua code reaches the modifier
	/// through that library name.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Eighteen script-visible functions: sixteen instance operations, New for construction,
		// and GetClassType for the bound System.Type. The string on each entry is the name a
		// script calls, so renaming one breaks Lua code that uses the old name.
		LuaMethod[] methods = new LuaInterface.LuaMethod[] { new LuaInterface.LuaMethod("ClearDB", (LuaInterface.LuaCSFunction)ClearDB), new LuaInterface.LuaMethod("ModifyBuffSDesc", (LuaInterface.LuaCSFunction)ModifyBuffSDesc), new LuaInterface.LuaMethod("ModifyBuffSDescEffectParam", (LuaInterface.LuaCSFunction)ModifyBuffSDescEffectParam), new LuaInterface.LuaMethod("ModifyBuffRange", (LuaInterface.LuaCSFunction)ModifyBuffRange), new LuaInterface.LuaMethod("GetBuffSDesc", (LuaInterface.LuaCSFunction)GetBuffSDesc), new LuaInterface.LuaMethod("ModifySummonUnitSDesc", (LuaInterface.LuaCSFunction)ModifySummonUnitSDesc), new LuaInterface.LuaMethod("GetSummonUnitSDesc", (LuaInterface.LuaCSFunction)GetSummonUnitSDesc), new LuaInterface.LuaMethod("ModifySkillStageArmorEffMods", (LuaInterface.LuaCSFunction)ModifySkillStageArmorEffMods), new LuaInterface.LuaMethod("ModifySkillStageRange", (LuaInterface.LuaCSFunction)ModifySkillStageRange), new LuaInterface.LuaMethod("ModifySkillStageEffectParam", (LuaInterface.LuaCSFunction)ModifySkillStageEffectParam), new LuaInterface.LuaMethod("ModifySkillStage", (LuaInterface.LuaCSFunction)ModifySkillStage), new LuaInterface.LuaMethod("GetSkillStageDesc", (LuaInterface.LuaCSFunction)GetSkillStageDesc), new LuaInterface.LuaMethod("ModifySkillSDesc", (LuaInterface.LuaCSFunction)ModifySkillSDesc), new LuaInterface.LuaMethod("GetSkillSDesc", (LuaInterface.LuaCSFunction)GetSkillSDesc), new LuaInterface.LuaMethod("ModifyUnitSDesc", (LuaInterface.LuaCSFunction)ModifyUnitSDesc), new LuaInterface.LuaMethod("GetUnitSDesc", (LuaInterface.LuaCSFunction)GetUnitSDesc), new LuaInterface.LuaMethod("New", (LuaInterface.LuaCSFunction)_CreateWELRODEX_CSPlayerGameDBModifier), new LuaInterface.LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GetClassType) };
		// Five exposed members, each a getter and setter pair; reading or assigning one of these
		// names from Lua reaches the matching get_ or set_ callback below.
		LuaField[] fields = new LuaInterface.LuaField[] { new LuaInterface.LuaField("buffSDesc", (LuaInterface.LuaCSFunction)get_buffSDesc, (LuaInterface.LuaCSFunction)set_buffSDesc), new LuaInterface.LuaField("summonUnitSDesc", (LuaInterface.LuaCSFunction)get_summonUnitSDesc, (LuaInterface.LuaCSFunction)set_summonUnitSDesc), new LuaInterface.LuaField("skillStageDescs", (LuaInterface.LuaCSFunction)get_skillStageDescs, (LuaInterface.LuaCSFunction)set_skillStageDescs), new LuaInterface.LuaField("skillSDescs", (LuaInterface.LuaCSFunction)get_skillSDescs, (LuaInterface.LuaCSFunction)set_skillSDescs), new LuaInterface.LuaField("unitSDescs", (LuaInterface.LuaCSFunction)get_unitSDescs, (LuaInterface.LuaCSFunction)set_unitSDescs) };
		// The same dotted name is passed to GetNetObjectSelf in every method wrapper below when it
		// fetches the receiver from slot 1.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSPlayerGameDBModifier", typeof(WELRODEX.CSPlayerGameDBModifier), methods, fields, typeof(object));
	}

	/// <summary>
	/// Lua-side constructor bound as New. It accepts only an empty argument list, builds an
	/// instance with the parameterless constructor, and pushes it as one result; any argument
	/// raises a Lua error naming this method. The callback attribute marks the static method for
	/// use as a native Lua function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateWELRODEX_CSPlayerGameDBModifier(System.IntPtr L)
	{
		// The stack height is the argument count, so New() gives 0 and is accepted, while New(5)
		// gives 1 and is rejected.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELRODEX.CSPlayerGameDBModifier modifier = new WELRODEX.CSPlayerGameDBModifier();
			// The new instance becomes the single value returned to the script, hence the return
			// of 1.
			LuaScriptMgr.PushObject(L, modifier);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSPlayerGameDBModifier.New");
		}

		return 0;
	}

	/// <summary>
	/// Pushes the type cached in classType instead of resolving it on each call; always returns one
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Property getter for buffSDesc, called with the object in slot 1. The four getters after it
	/// follow the same shape for the other dictionaries and differ only in the member name and
	/// field read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buffSDesc(System.IntPtr L)
	{
		object obj = null;
		// GetLuaObject converts slot 1 back to a C# object. The direct cast below lets null
		// through, but an object of some other C# type makes it throw InvalidCastException.
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		// A null target means slot 1 did not map to an instance, so the Lua type of that slot
		// selects the message.
		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			// A plain Lua table in slot 1 is reported as an unknown member, and anything else, nil
			// included, as indexing a nil value. For example, reading buffSDesc on a table gives
			// the first message.
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name buffSDesc");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index buffSDesc on a nil value");
			}
		}

		// Pushes the field's current value as the single result.
		LuaScriptMgr.PushObject(L, target.buffSDesc);
		return 1;
	}

	/// <summary>
	/// Same null handling and messages as get_buffSDesc, applied to summonUnitSDesc.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_summonUnitSDesc(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name summonUnitSDesc");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index summonUnitSDesc on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, target.summonUnitSDesc);
		return 1;
	}

	/// <summary>
	/// Same shape for skillStageDescs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skillStageDescs(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillStageDescs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillStageDescs on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, target.skillStageDescs);
		return 1;
	}

	/// <summary>
	/// Same shape for skillSDescs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skillSDescs(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillSDescs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillSDescs on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, target.skillSDescs);
		return 1;
	}

	/// <summary>
	/// Same shape for unitSDescs, the last of the five getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_unitSDescs(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitSDescs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitSDescs on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, target.unitSDescs);
		return 1;
	}

	/// <summary>
	/// Property setter for buffSDesc. Lua invokes it with the object, the member name and the new
	/// value, so the value is read from slot 3 rather than slot 2. Nothing is pushed, so it returns
	/// 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buffSDesc(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name buffSDesc");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index buffSDesc on a nil value");
			}
		}

		// GetNetObject converts slot 3 to the dictionary type, and the assignment replaces the
		// whole field rather than merging entries; single-entry edits go through the Modify
		// wrappers instead.
		target.buffSDesc = (Dictionary<int, CSCBuffSDesc>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, CSCBuffSDesc>));
		return 0;
	}

	/// <summary>
	/// Same shape as set_buffSDesc for summonUnitSDesc, with the value again taken from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_summonUnitSDesc(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name summonUnitSDesc");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index summonUnitSDesc on a nil value");
			}
		}

		// Replaces the entire summon-unit dictionary with the converted slot 3 value.
		target.summonUnitSDesc = (Dictionary<int, CSCSummonUnitSDesc>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, CSCSummonUnitSDesc>));
		return 0;
	}

	/// <summary>
	/// Same setter shape for skillStageDescs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skillStageDescs(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillStageDescs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillStageDescs on a nil value");
			}
		}

		target.skillStageDescs = (Dictionary<int, CSCSkillStageDesc>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, CSCSkillStageDesc>));
		return 0;
	}

	/// <summary>
	/// Same setter shape for skillSDescs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skillSDescs(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillSDescs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillSDescs on a nil value");
			}
		}

		target.skillSDescs = (Dictionary<int, CSCSkillSDesc>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, CSCSkillSDesc>));
		return 0;
	}

	/// <summary>
	/// Same setter shape for unitSDescs, the last of the five setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_unitSDescs(System.IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerGameDBModifier target = (WELRODEX.CSPlayerGameDBModifier)obj;

		if (target == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitSDescs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitSDescs on a nil value");
			}
		}

		target.unitSDescs = (Dictionary<int, CSCUnitSDesc>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, CSCUnitSDesc>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearDB(System.IntPtr L)
	{
		// The count includes the receiver, so obj:ClearDB() from Lua passes exactly one stack
		// value, and any extra argument fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf fetches slot 1, checked against the registered type name; with Lua
		// colon-call syntax, that slot holds the receiver.
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		self.ClearDB();
		return 0;
	}

	/// <summary>
	/// Expects six stack values: self, an id, a string key, and three numbers passed through
	/// unchanged as doubles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyBuffSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		// GetNumber yields a double and the cast truncates toward zero, so 12.9 becomes 12 and
		// -3.5 becomes -3.
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 3);
		double firstValue = LuaScriptMgr.GetNumber(L, 4);
		double secondValue = LuaScriptMgr.GetNumber(L, 5);
		double thirdValue = LuaScriptMgr.GetNumber(L, 6);
		self.ModifyBuffSDesc(id, key, firstValue, secondValue, thirdValue);
		return 0;
	}

	/// <summary>
	/// Expects six values. The id, effect index and parameter index are each truncated to int, and
	/// two doubles follow.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyBuffSDescEffectParam(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		int effectIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		int paramIndex = (int)LuaScriptMgr.GetNumber(L, 4);
		double firstValue = LuaScriptMgr.GetNumber(L, 5);
		double secondValue = LuaScriptMgr.GetNumber(L, 6);
		self.ModifyBuffSDescEffectParam(id, effectIndex, paramIndex, firstValue, secondValue);
		return 0;
	}

	/// <summary>
	/// Expects three values: self, an id, and a range kept as a double.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyBuffRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		double range = LuaScriptMgr.GetNumber(L, 3);
		self.ModifyBuffRange(id, range);
		return 0;
	}

	/// <summary>
	/// Looks up by the truncated id and pushes whatever GetBuffSDesc returns as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBuffSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffSDesc desc = self.GetBuffSDesc(id);
		LuaScriptMgr.PushObject(L, desc);
		return 1;
	}

	/// <summary>
	/// Expects five values, one fewer than ModifyBuffSDesc, because the key is followed by two
	/// numbers instead of three.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifySummonUnitSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 3);
		double firstValue = LuaScriptMgr.GetNumber(L, 4);
		double secondValue = LuaScriptMgr.GetNumber(L, 5);
		self.ModifySummonUnitSDesc(id, key, firstValue, secondValue);
		return 0;
	}

	/// <summary>
	/// Same lookup-and-push shape as GetBuffSDesc, for summon units.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSummonUnitSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSummonUnitSDesc desc = self.GetSummonUnitSDesc(id);
		LuaScriptMgr.PushObject(L, desc);
		return 1;
	}

	/// <summary>
	/// Expects five values. The id and index are truncated to int, and the two trailing numbers
	/// stay doubles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifySkillStageArmorEffMods(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		int index = (int)LuaScriptMgr.GetNumber(L, 3);
		double firstValue = LuaScriptMgr.GetNumber(L, 4);
		double secondValue = LuaScriptMgr.GetNumber(L, 5);
		self.ModifySkillStageArmorEffMods(id, index, firstValue, secondValue);
		return 0;
	}

	/// <summary>
	/// Same three-value layout as ModifyBuffRange, forwarded to ModifySkillStageRange instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifySkillStageRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		double range = LuaScriptMgr.GetNumber(L, 3);
		self.ModifySkillStageRange(id, range);
		return 0;
	}

	/// <summary>
	/// Same argument layout as ModifySkillStageArmorEffMods: self, id, index and two doubles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifySkillStageEffectParam(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		int index = (int)LuaScriptMgr.GetNumber(L, 3);
		double firstValue = LuaScriptMgr.GetNumber(L, 4);
		double secondValue = LuaScriptMgr.GetNumber(L, 5);
		self.ModifySkillStageEffectParam(id, index, firstValue, secondValue);
		return 0;
	}

	/// <summary>
	/// Expects six values: self, id, key, two doubles and one integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifySkillStage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 3);
		double firstValue = LuaScriptMgr.GetNumber(L, 4);
		double secondValue = LuaScriptMgr.GetNumber(L, 5);
		// Unlike the other six-value wrappers, the last value is truncated to int, so 2.7 arrives
		// as 2 while slots 4 and 5 stay doubles.
		int intValue = (int)LuaScriptMgr.GetNumber(L, 6);
		self.ModifySkillStage(id, key, firstValue, secondValue, intValue);
		return 0;
	}

	/// <summary>
	/// Pushes the skill stage description found for the truncated id as one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillStageDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillStageDesc desc = self.GetSkillStageDesc(id);
		LuaScriptMgr.PushObject(L, desc);
		return 1;
	}

	/// <summary>
	/// Same six-value layout as ModifyBuffSDesc (key plus three doubles), forwarded to the skill
	/// description.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifySkillSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 3);
		double firstValue = LuaScriptMgr.GetNumber(L, 4);
		double secondValue = LuaScriptMgr.GetNumber(L, 5);
		double thirdValue = LuaScriptMgr.GetNumber(L, 6);
		self.ModifySkillSDesc(id, key, firstValue, secondValue, thirdValue);
		return 0;
	}

	/// <summary>
	/// Lookup wrapper for skill descriptions, same shape as GetBuffSDesc.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillSDesc desc = self.GetSkillSDesc(id);
		LuaScriptMgr.PushObject(L, desc);
		return 1;
	}

	/// <summary>
	/// Same six-value layout again, forwarded to the unit description.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyUnitSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 3);
		double firstValue = LuaScriptMgr.GetNumber(L, 4);
		double secondValue = LuaScriptMgr.GetNumber(L, 5);
		double thirdValue = LuaScriptMgr.GetNumber(L, 6);
		self.ModifyUnitSDesc(id, key, firstValue, secondValue, thirdValue);
		return 0;
	}

	/// <summary>
	/// Lookup wrapper for unit descriptions; like the other Get wrappers it always reports one
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitSDesc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerGameDBModifier self = (WELRODEX.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerGameDBModifier");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitSDesc desc = self.GetUnitSDesc(id);
		LuaScriptMgr.PushObject(L, desc);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType; as a static field initializer it is set before any callback in this
	/// class can run.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSPlayerGameDBModifier);
}
