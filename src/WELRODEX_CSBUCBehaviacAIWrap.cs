/*
 * Exposes CSBUCBehaviacAI to Lua. Register builds a table of named static callbacks and passes it,
 * with an empty field list, to LuaScriptMgr.RegisterLib under the dotted name, declaring CSBUCBase
 * as the base type. Each callback reads the target object from stack slot 1 and the call's
 * arguments from the later slots, forwards them to the matching instance method, and returns how
 * many results it pushed back. New builds an instance only when called with no arguments, and
 * GetClassType hands Lua the Type held in classType.
 */
using System;
using LuaInterface;

public class WELRODEX_CSBUCBehaviacAIWrap
{
	public static void Register(IntPtr L)
	{
		// Lua-visible names on the left map to the callbacks below; New and GetClassType are the
		// only entries that do not mirror an instance method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ReBuildBehaviorTreeWithAiType", ReBuildBehaviorTreeWithAiType),
			new LuaMethod("UnLoadBehaviacTree", UnLoadBehaviacTree),
			new LuaMethod("UpdateBTTree", UpdateBTTree),
			new LuaMethod("SetPosTarget", SetPosTarget),
			new LuaMethod("GetPosTarget", GetPosTarget),
			new LuaMethod("ResetPosTarget", ResetPosTarget),
			new LuaMethod("CanTransfer", CanTransfer),
			new LuaMethod("New", _CreateWELRODEX_CSBUCBehaviacAI),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSBUCBehaviacAI", typeof(WELRODEX.CSBUCBehaviacAI), regs, fields, typeof(WELRODEX.CSBUCBase));
	}

	/// <summary>
	/// Marks the method as a callback invoked from native Lua code, which ahead-of-time compiled
	/// runtimes need in order to produce a native entry point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSBUCBehaviacAI(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Any argument at all, even nil, makes the call fail through luaL_error instead of
		// constructing an instance.
		if (count == 0)
		{
			WELRODEX.CSBUCBehaviacAI obj = new WELRODEX.CSBUCBehaviacAI();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		return LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSBUCBehaviacAI.New");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReBuildBehaviorTreeWithAiType(IntPtr L)
	{
		// Slot 1 holds the instance, so four slots means three real arguments.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSBUCBehaviacAI obj = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCBehaviacAI");
		RootAgent arg0 = (RootAgent)LuaScriptMgr.GetNetObject(L, 2, typeof(RootAgent));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The Lua number is truncated toward zero, so 2.9 arrives as 2 and -2.9 arrives as -2.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.ReBuildBehaviorTreeWithAiType(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoadBehaviacTree(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBUCBehaviacAI obj = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCBehaviacAI");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.UnLoadBehaviacTree(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBTTree(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBUCBehaviacAI obj = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCBehaviacAI");
		obj.UpdateBTTree();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSBUCBehaviacAI obj = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCBehaviacAI");
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.SetPosTarget(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPosTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBUCBehaviacAI obj = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCBehaviacAI");
		WELRODEX.CSPoint2D o = obj.GetPosTarget();
		// One result is pushed, the point returned by GetPosTarget, hence the return of 1.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetPosTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBUCBehaviacAI obj = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCBehaviacAI");
		obj.ResetPosTarget();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanTransfer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBUCBehaviacAI obj = (WELRODEX.CSBUCBehaviacAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCBehaviacAI");
		bool o = obj.CanTransfer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Initialized once with the wrapped type; GetClassType pushes this Type object on each call.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSBUCBehaviacAI);
}
