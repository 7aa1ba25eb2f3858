/*
 * Makes the DisappearMode enum usable from Lua as a table of functions, one per named value, plus
 * IntToEnum, which turns a number into a DisappearMode.
 */
using System;
using UnityEngine;

public class DisappearModeWrap
{
	/// <summary>
	/// Lua reads each value by calling its entry, and each entry pushes the matching C# value.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("WidthDecrease", GetWidthDecrease),
		new LuaMethod("LengthDecrease_Start", GetLengthDecrease_Start),
		new LuaMethod("LengthDecrease_End", GetLengthDecrease_End),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public DisappearModeWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DisappearMode", typeof(DisappearMode), enums);
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetNone(System.IntPtr L)
	{
		// The Lua name None yields the C# value DisappearMode.DirectlyHide.
		LuaScriptMgr.Push(L, DisappearMode.DirectlyHide);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWidthDecrease(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, DisappearMode.WidthDecrease);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLengthDecrease_Start(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, DisappearMode.LengthDecrease_Start);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLengthDecrease_End(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, DisappearMode.LengthDecrease_End);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// The number is truncated to int and cast with no range check, so 2.9 becomes 2, and an
		// integer outside the declared members still produces a DisappearMode.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber_32(L, 1);
		DisappearMode o = (DisappearMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
