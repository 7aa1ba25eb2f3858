/*
 * Exposes the RPDState enum to Lua as a library table. Register hands the name-to-callback array
 * to LuaScriptMgr.RegisterLib, and each callback pushes one fixed state onto the Lua stack.
 * IntToEnum turns a Lua number back into a state.
 */
using UnityEngine;
using System;
using LuaInterface;

public class RPDStateWrap
{
	public static void Register(IntPtr L)
	{
		// The enums array supplies every name the Lua table exposes, so a state left out of it
		// cannot be reached from Lua.
		LuaScriptMgr.RegisterLib(L, "RPDState", typeof(RPDState), enums);
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInActive(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.InActive);
		// Returns 1 because exactly one value, the pushed state, is left on the Lua stack as the
		// result; every getter below follows this pattern.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetActive(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Active);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWillDisappear(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.WillDisappear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDisappearing(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Disappearing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDisappeared(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Disappeared);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWillDie(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.WillDie);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDying(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Dying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDead(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Dead);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a 32-bit number and cast straight to the enum.
		int arg0 = (int)LuaDLL.lua_tonumber_32(L, 1);
		RPDState o = (RPDState)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pairs each Lua-visible name with its callback: one entry per enum member, plus IntToEnum.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("InActive", GetInActive),
		new LuaMethod("Active", GetActive),
		new LuaMethod("WillDisappear", GetWillDisappear),
		new LuaMethod("Disappearing", GetDisappearing),
		new LuaMethod("Disappeared", GetDisappeared),
		new LuaMethod("WillDie", GetWillDie),
		new LuaMethod("Dying", GetDying),
		new LuaMethod("Dead", GetDead),
		new LuaMethod("IntToEnum", IntToEnum),
	};
}
