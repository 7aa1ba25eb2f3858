/*
 * Exposes WELRODEX.CSSpellFieldMgr to Lua scripts under the name WELRODEX.CSSpellFieldMgr.
 * Register pairs each Lua-visible name with a static callback and hands the table to
 * LuaScriptMgr.RegisterLib, with no fields exposed. Each callback reads its arguments from the Lua
 * stack and forwards them to the matching manager method. For method-style calls the manager
 * instance is at index 1. Each callback returns how many values it pushed back, following the Lua
 * C function convention.
 */
using System;


using System.Collections.Generic;

using LuaInterface;



public class WELRODEX_CSSpellFieldMgrWrap

{

	/// <summary>
	/// Does nothing, since every member of the wrapper is static and an instance carries no state.
	/// </summary>
	public WELRODEX_CSSpellFieldMgrWrap()

	{

	}



	public static void Register(IntPtr L)

	{

		// Lua-side names map one-to-one to the callbacks below; "GetSpellFiledInCircle" keeps the
		// manager method's spelling, so scripts must write it that way.
		LuaMethod[] array = new LuaMethod[]

		{

			new LuaMethod("AddSpellField", WELRODEX_CSSpellFieldMgrWrap.AddSpellField),

			new LuaMethod("GetSpellField", WELRODEX_CSSpellFieldMgrWrap.GetSpellField),

			new LuaMethod("RemoveSpellField", WELRODEX_CSSpellFieldMgrWrap.RemoveSpellField),

			new LuaMethod("Update", WELRODEX_CSSpellFieldMgrWrap.Update),

			new LuaMethod("Clear", WELRODEX_CSSpellFieldMgrWrap.Clear),

			new LuaMethod("GetSpellFiledInCircle", WELRODEX_CSSpellFieldMgrWrap.GetSpellFiledInCircle),

			new LuaMethod("New", WELRODEX_CSSpellFieldMgrWrap._CreateWELRODEX_CSSpellFieldMgr),

			new LuaMethod("GetClassType", WELRODEX_CSSpellFieldMgrWrap.GetClassType)

		};

		// Empty, so scripts can only call the methods above and cannot read or write manager
		// fields directly.
		LuaField[] array2 = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSSpellFieldMgr", typeof(WELRODEX.CSSpellFieldMgr), array, array2, typeof(object));

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int _CreateWELRODEX_CSSpellFieldMgr(IntPtr L)

	{

		// lua_gettop gives the argument count, and New accepts only zero, so a call such as New(x)
		// falls through to the error below.
		int num = LuaDLL.lua_gettop_32(L);

		if (num == 0)

		{

			WELRODEX.CSSpellFieldMgr CSSpellFieldMgr = new WELRODEX.CSSpellFieldMgr();

			LuaScriptMgr.PushObject(L, CSSpellFieldMgr);

			return 1;

		}

		LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSSpellFieldMgr.New");

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int GetClassType(IntPtr L)

	{

		LuaScriptMgr.Push(L, WELRODEX_CSSpellFieldMgrWrap.classType);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int AddSpellField(IntPtr L)

	{

		// Requires exactly two stack values, self and the spell field, and pushes back the int the
		// manager returns for the added field.
		LuaScriptMgr.CheckArgsCount(L, 2);

		WELRODEX.CSSpellFieldMgr CSSpellFieldMgr = (WELRODEX.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellFieldMgr");

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSSpellfield));

		int i = CSSpellFieldMgr.AddSpellField(csspellfield);

		LuaScriptMgr.Push(L, i);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int GetSpellField(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		WELRODEX.CSSpellFieldMgr CSSpellFieldMgr = (WELRODEX.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellFieldMgr");

		// The Lua number is cast to int, truncating toward zero, so 3.7 looks up id 3.
		int fieldId = (int)LuaScriptMgr.GetNumber(L, 2);

		WELRODEX.CSSpellfield spellField = CSSpellFieldMgr.GetSpellField(fieldId);

		LuaScriptMgr.PushObject(L, spellField);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int RemoveSpellField(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		WELRODEX.CSSpellFieldMgr CSSpellFieldMgr = (WELRODEX.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellFieldMgr");

		int fieldId = (int)LuaScriptMgr.GetNumber(L, 2);

		CSSpellFieldMgr.RemoveSpellField(fieldId);

		// Returns 0 because nothing is pushed, so the script receives no result.
		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int Update(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		WELRODEX.CSSpellFieldMgr CSSpellFieldMgr = (WELRODEX.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellFieldMgr");

		double updateTime = LuaScriptMgr.GetNumber(L, 2);

		CSSpellFieldMgr.Update(updateTime);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int Clear(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 1);

		WELRODEX.CSSpellFieldMgr CSSpellFieldMgr = (WELRODEX.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellFieldMgr");

		CSSpellFieldMgr.Clear();

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int GetSpellFiledInCircle(IntPtr L)

	{

		// Needs three values: self, a CSPoint2D center and a radius kept as a double. The
		// List<int> from the manager goes back through PushObject as the single result.
		LuaScriptMgr.CheckArgsCount(L, 3);

		WELRODEX.CSSpellFieldMgr CSSpellFieldMgr = (WELRODEX.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellFieldMgr");

		WELRODEX.CSPoint2D center = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));

		double radius = LuaScriptMgr.GetNumber(L, 3);

		List<int> spellFiledInCircle = CSSpellFieldMgr.GetSpellFiledInCircle(center, radius);

		LuaScriptMgr.PushObject(L, spellFiledInCircle);

		return 1;

	}



	/// <summary>
	/// Cached Type handed out by GetClassType.
	/// </summary>
	private static Type classType = typeof(WELRODEX.CSSpellFieldMgr);

}
