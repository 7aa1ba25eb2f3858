/*
 * Exposes CSBUCSummonCtrl to Lua, registered with no fields and with CSBUCBase as its base type.
 * Each of the eight forwarding callbacks first checks the exact slot count and takes the instance
 * from slot 1. It then reads the remaining slots in order, converting numbers to int or double,
 * reading booleans, and fetching List<int> and CSPoint2D values as .NET objects. Among them only
 * GetSpellFieldByIdx pushes a result, the CSSpellfield returned for the given index. New
 * constructs an instance only when given no arguments.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public class WELRODEX_CSBUCSummonCtrlWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetSpellFieldByIdx", GetSpellFieldByIdx),
			new LuaMethod("SpellFieldPinTableFromLua", SpellFieldPinTableFromLua),
			new LuaMethod("SummonSpellField", SummonSpellField),
			new LuaMethod("SpellFieldRemoved", SpellFieldRemoved),
			new LuaMethod("SummonBattleUnit", SummonBattleUnit),
			new LuaMethod("SummonNeutralUnit", SummonNeutralUnit),
			new LuaMethod("DestroySpellField", DestroySpellField),
			new LuaMethod("DestroyBattleUnit", DestroyBattleUnit),
			new LuaMethod("New", _CreateWELRODEX_CSBUCSummonCtrl),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSBUCSummonCtrl", typeof(WELRODEX.CSBUCSummonCtrl), regs, fields, typeof(WELRODEX.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSBUCSummonCtrl(IntPtr L)
	{
		// With zero stack values a fresh instance is pushed; any argument routes to luaL_error,
		// whose result is returned as the callback's result count.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			WELRODEX.CSBUCSummonCtrl obj = new WELRODEX.CSBUCSummonCtrl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		return LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSBUCSummonCtrl.New");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpellFieldByIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The index goes straight to the instance, and whatever it returns is pushed as the single
		// result.
		WELRODEX.CSSpellfield o = obj.GetSpellFieldByIdx(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpellFieldPinTableFromLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SpellFieldPinTableFromLua(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SummonSpellField(IntPtr L)
	{
		// Nine slots hold the instance plus eight arguments, with slot n feeding arg(n-2); for
		// example, slot 4 becomes arg2, the first CSPoint2D.
		LuaScriptMgr.CheckArgsCount(L, 9);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		// Fetched by GetNetObject as a List<int>, just as slots 4 and 5 are fetched as CSPoint2D.
		List<int> arg0 = (List<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<int>));
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 3);
		WELRODEX.CSPoint2D arg2 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 4, typeof(WELRODEX.CSPoint2D));
		WELRODEX.CSPoint2D arg3 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 5, typeof(WELRODEX.CSPoint2D));
		bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 7);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 8);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 9);
		obj.SummonSpellField(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpellFieldRemoved(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SpellFieldRemoved(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SummonBattleUnit(IntPtr L)
	{
		// Sixteen slots hold the instance plus fifteen arguments, read strictly by position, so
		// inserting a parameter shifts every later slot; a Lua caller passing 12.8 in slot 2 gives
		// an arg0 of 12.
		LuaScriptMgr.CheckArgsCount(L, 16);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		// Slots 7, 8, 12 and 13 stay doubles with no truncation, unlike the int slots around them.
		double arg5 = (double)LuaScriptMgr.GetNumber(L, 7);
		double arg6 = (double)LuaScriptMgr.GetNumber(L, 8);
		WELRODEX.CSPoint2D arg7 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 9, typeof(WELRODEX.CSPoint2D));
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 10);
		int arg9 = (int)LuaScriptMgr.GetNumber(L, 11);
		double arg10 = (double)LuaScriptMgr.GetNumber(L, 12);
		double arg11 = (double)LuaScriptMgr.GetNumber(L, 13);
		// Slot 14 is the only boolean, and it is read with GetBoolean rather than converted from a
		// number.
		bool arg12 = LuaScriptMgr.GetBoolean(L, 14);
		int arg13 = (int)LuaScriptMgr.GetNumber(L, 15);
		int arg14 = (int)LuaScriptMgr.GetNumber(L, 16);
		obj.SummonBattleUnit(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SummonNeutralUnit(IntPtr L)
	{
		// Six slots hold the instance, an int, a CSPoint2D and three ints, matching the types and
		// order of the first five SummonBattleUnit arguments.
		LuaScriptMgr.CheckArgsCount(L, 6);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.SummonNeutralUnit(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroySpellField(IntPtr L)
	{
		// DestroySpellField and DestroyBattleUnit share this shape: the instance plus one int,
		// forwarded with nothing returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DestroySpellField(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyBattleUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBUCSummonCtrl obj = (WELRODEX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DestroyBattleUnit(arg0);
		return 0;
	}

	/// <summary>
	/// Type pushed by GetClassType.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSBUCSummonCtrl);
}
