/*
 * Exposes WELRODEX.CSBuffCtrl to Lua scripts. Register installs the regs table under the name
 * "WELRODEX.CSBuffCtrl", and each entry is a callback that Lua invokes with the instance in stack
 * slot 1 and its arguments after it. Each callback checks the argument count, converts Lua numbers
 * into C# types, calls the CSBuffCtrl method of the same name, and returns how many results it
 * pushed: 0 for void methods, 1 otherwise. The fields table is empty, so Lua reaches the object
 * only through these methods.
 */
using System;
using LuaInterface;

public class WELRODEX_CSBuffCtrlWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its callback; "New" acts as the constructor and "GetClassType"
	/// hands back the C# Type.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("OnDestroy", OnDestroy),
		new LuaMethod("ManualUpdate", ManualUpdate),
		new LuaMethod("AddBuffLua", AddBuffLua),
		new LuaMethod("RemoveBuff", RemoveBuff),
		new LuaMethod("RemoveBuffImmediately", RemoveBuffImmediately),
		new LuaMethod("ClearNoForerverBuff", ClearNoForerverBuff),
		new LuaMethod("ClearBuff", ClearBuff),
		new LuaMethod("HasBuff", HasBuff),
		new LuaMethod("GetBuffLayer", GetBuffLayer),
		new LuaMethod("New", _CreateWELRODEX_CSBuffCtrl),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	/// <summary>
	/// Cached once and pushed by GetClassType on every call.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSBuffCtrl);

	public static void Register(IntPtr L)
	{
		// The last argument names CSBUCBase as the parent type of this registration.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSBuffCtrl", typeof(WELRODEX.CSBuffCtrl), regs, fields, typeof(WELRODEX.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSBuffCtrl(IntPtr L)
	{
		// gettop counts every value Lua passed to New. Only an empty call is accepted, so
		// CSBuffCtrl.New(x) raises a Lua error instead of ignoring x.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELRODEX.CSBuffCtrl obj = new WELRODEX.CSBuffCtrl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSBuffCtrl.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		// The count includes the instance itself, so 1 means the call carries no other arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ManualUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		// This value stays a double, unlike most arguments in this class, so a fraction such as
		// 0.016 reaches ManualUpdate intact.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.ManualUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBuffLua(IntPtr L)
	{
		// Nine slots hold the instance plus eight arguments. Slot 3 is read as a double, and the
		// other seven are cast to int, which truncates toward zero: 2.9 becomes 2 and -2.9 becomes
		// -2.
		LuaScriptMgr.CheckArgsCount(L, 9);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 7);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 8);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 9);
		obj.AddBuffLua(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveBuff(IntPtr L)
	{
		// Takes the instance plus two ints, both truncated from Lua numbers.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RemoveBuff(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveBuffImmediately(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveBuffImmediately(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearNoForerverBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		obj.ClearNoForerverBuff();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		obj.ClearBuff();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The bool result is pushed as a Lua boolean, and returning 1 tells Lua that one result is
		// on the stack.
		bool o = obj.HasBuff(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBuffCtrl obj = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBuffCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The argument is truncated like the others, so 5.7 queries 5. The int result goes back as
		// a Lua number.
		int o = obj.GetBuffLayer(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
