/*
 * Exposes WELRODEX.CSCInfoChecker to Lua. New builds an instance, and the other entries call its
 * methods for a check mode, a check error set from two CSCInfoCheckData values, and a list of
 * check info entries that Lua can add to, count, pop and clear. Each instance callback takes the
 * checker in slot 1, checks the total argument count, converts the remaining slots, and pushes at
 * most one result. CSCInfoCheckData crosses in both directions: SetCheckError receives two from
 * Lua, and PopCheckInfo returns one pushed by value.
 */
using System;
using LuaInterface;

public class WELRODEX_CSCInfoCheckerWrap
{
	/// <summary>
	/// "New" and "GetClassType" sit beside the instance methods, so Lua reaches all of them through
	/// the same table.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetCheckMode", SetCheckMode),
		new LuaMethod("GetCheckMode", GetCheckMode),
		new LuaMethod("SetCheckError", SetCheckError),
		new LuaMethod("GetCheckError", GetCheckError),
		new LuaMethod("ClearCheckError", ClearCheckError),
		new LuaMethod("CheckInfo", CheckInfo),
		new LuaMethod("AddCheckInfoResOne", AddCheckInfoResOne),
		new LuaMethod("PopCheckInfo", PopCheckInfo),
		new LuaMethod("GetCheckInfoListCount", GetCheckInfoListCount),
		new LuaMethod("ClearCheckInfoList", ClearCheckInfoList),
		new LuaMethod("New", _CreateWELRODEX_CSCInfoChecker),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	static Type classType = typeof(WELRODEX.CSCInfoChecker);

	public static void Register(IntPtr L)
	{
		// typeof(object) is given as the parent type of this registration.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSCInfoChecker", typeof(WELRODEX.CSCInfoChecker), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSCInfoChecker(IntPtr L)
	{
		// Only a call with no arguments constructs an instance; any argument makes New raise a Lua
		// error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELRODEX.CSCInfoChecker obj = new WELRODEX.CSCInfoChecker();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSCInfoChecker.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCheckMode(IntPtr L)
	{
		// Takes the instance plus two ints, both truncated from Lua numbers, so 1.5 arrives as 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetCheckMode(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		int o = obj.GetCheckMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		// GetNetObject is told to read slots 2 and 3 as CSCInfoCheckData. Those are the objects
		// built with CSCInfoCheckData.New and filled through its fields.
		WELRODEX.CSCInfoCheckData arg0 = (WELRODEX.CSCInfoCheckData)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSCInfoCheckData));
		WELRODEX.CSCInfoCheckData arg1 = (WELRODEX.CSCInfoCheckData)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSCInfoCheckData));
		obj.SetCheckError(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		// The string result is pushed as a Lua string, and returning 1 reports one result.
		string o = obj.GetCheckError();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		// Takes only the instance, so the argument count must be exactly 1.
		obj.ClearCheckError();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		// GetLuaString reads the Lua string in slot 2 and passes it to CheckInfo.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.CheckInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCheckInfoResOne(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		// An int from slot 2 and a string from slot 3 are passed together to AddCheckInfoResOne.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddCheckInfoResOne(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PopCheckInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		// The returned value is pushed with PushValue, the same way CSCInfoCheckData.New pushes
		// one, so Lua can read its checkIdx and checkString fields.
		WELRODEX.CSCInfoCheckData o = obj.PopCheckInfo();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckInfoListCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		// Pushes the count back as a Lua number.
		int o = obj.GetCheckInfoListCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCheckInfoList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCInfoChecker obj = (WELRODEX.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCInfoChecker");
		obj.ClearCheckInfoList();
		return 0;
	}
}
