/*
 * Exposes UnityEngine.Collider2D to Lua with a New constructor, GetClassType, __eq and a single
 * offset property, using the same stack-based callback pattern as the other wrappers. offset
 * passes between Lua and C# as a Vector2 through Push and GetVector2.
 */
using System;
using LuaInterface;

public class Collider2DWrap
{
	static Type classType = typeof(UnityEngine.Collider2D);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCollider2D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("offset", get_offset, set_offset),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Collider2D", typeof(UnityEngine.Collider2D), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCollider2D(IntPtr L)
	{
		// Zero arguments are required; one freshly constructed Collider2D is pushed and counted by
		// the 1 returned.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Collider2D obj = new UnityEngine.Collider2D();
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
	static int get_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Collider2D obj = (UnityEngine.Collider2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table receiver gets the unknown-member message, anything else the nil-index
			// message; luaL_error does not return.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.offset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Collider2D obj = (UnityEngine.Collider2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
		}

		// Slot 3 must hold something GetVector2 can read as a Vector2, since slot 2 holds the key
		// offset.
		obj.offset = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Operands that are not UnityEngine.Object become null, so comparing two of them yields
		// true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
