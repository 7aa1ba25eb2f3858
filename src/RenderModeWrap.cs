/*
 * Exposes the UnityEngine.RenderMode enum to Lua. Each of three getters pushes one enum member,
 * and IntToEnum turns a Lua number into the enum. Register must run on a Lua state before scripts
 * can use these names.
 */
using System;
using LuaInterface;

public class RenderModeWrap
{
	/// <summary>
	/// This name-to-callback table is handed to RegisterLib, so a new enum member needs both an
	/// entry here and a matching getter.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("ScreenSpaceOverlay", GetScreenSpaceOverlay),
		new LuaMethod("ScreenSpaceCamera", GetScreenSpaceCamera),
		new LuaMethod("WorldSpace", GetWorldSpace),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderMode", typeof(UnityEngine.RenderMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScreenSpaceOverlay(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderMode.ScreenSpaceOverlay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScreenSpaceCamera(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderMode.ScreenSpaceCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldSpace(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderMode.WorldSpace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua double is truncated toward zero, so 1.9 becomes 1, which is ScreenSpaceCamera.
		// Ints outside the enum still cast without complaint.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RenderMode o = (UnityEngine.RenderMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
