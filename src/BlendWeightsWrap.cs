/*
 * Exposes the BlendWeights enum to Lua as a table. Register binds each member name to a getter
 * that pushes the matching enum value, and adds IntToEnum to turn a number back into the enum
 * type.
 */
using System;
using LuaInterface;

public class BlendWeightsWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("OneBone", GetOneBone),
		new LuaMethod("TwoBones", GetTwoBones),
		new LuaMethod("FourBones", GetFourBones),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.BlendWeights", typeof(UnityEngine.BlendWeights), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneBone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.OneBone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTwoBones(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.TwoBones);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFourBones(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.FourBones);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-numeric argument, and the cast truncates, so 2.9 becomes
		// 2. The enum cast does not check that the result is a defined member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.BlendWeights o = (UnityEngine.BlendWeights)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
