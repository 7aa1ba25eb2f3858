/*
 * Exposes UnityEngine.Texture3D to Lua. Register builds the method table and a one-entry field
 * table, then passes both to LuaScriptMgr.RegisterLib under the name UnityEngine.Texture3D, with
 * Texture as the base type. Each callback reads its arguments from the Lua stack by slot, pushes
 * any result, and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class Texture3DWrap
{
	static Type classType = typeof(UnityEngine.Texture3D);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTexture3D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("depth", get_depth, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture3D", typeof(UnityEngine.Texture3D), regs, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTexture3D(IntPtr L)
	{
		// Exactly five slots are needed: width, height, depth, format and the bool flag. Each of
		// the three numbers is truncated toward zero by its int cast, so 16.9 becomes 16.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.TextureFormat arg3 = (UnityEngine.TextureFormat)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.TextureFormat));
		bool arg4 = LuaScriptMgr.GetBoolean(L, 5);
		UnityEngine.Texture3D obj = new UnityEngine.Texture3D(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_depth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture3D obj = (UnityEngine.Texture3D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name depth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.depth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's equality for UnityEngine.Object is used here. If neither slot holds a
		// UnityEngine.Object, both as-casts give null and the result is true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
