/*
 * Exposes AnimationBlendMode to Lua as UnityEngine.AnimationBlendMode: each member is a function
 * that pushes that value, and IntToEnum turns a Lua number back into the enum.
 */
using System;
using LuaInterface;

public class AnimationBlendModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Blend", GetBlend),
		new LuaMethod("Additive", GetAdditive),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationBlendMode", typeof(UnityEngine.AnimationBlendMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBlend(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimationBlendMode.Blend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAdditive(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimationBlendMode.Additive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The cast truncates the double from lua_tonumber, so 1.7 becomes 1, and the enum cast
		// below keeps any integer, whether or not it names a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AnimationBlendMode o = (UnityEngine.AnimationBlendMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
