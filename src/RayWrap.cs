/*
 * Makes Unity's Ray struct usable from Lua: New builds one, origin and direction are get/set
 * fields, and GetPoint samples a point along the ray. Because Ray is a value type, each callback
 * unboxes a copy from stack slot 1. Setters change that copy and pass it to SetValueObject for
 * slot 1, so that the Lua value reflects the change. A missing receiver raises a Lua error whose
 * text depends on whether slot 1 held a table or something else.
 */
using System;
using LuaInterface;

public class RayWrap
{
	static Type classType = typeof(UnityEngine.Ray);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetPoint", GetPoint),
			new LuaMethod("New", _CreateRay),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("origin", get_origin, set_origin),
			new LuaField("direction", get_direction, set_direction),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Ray", typeof(UnityEngine.Ray), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRay(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With no arguments, the default Ray has a zero origin and a zero direction.
		if (count == 0)
		{
			UnityEngine.Ray obj = new UnityEngine.Ray();
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}

		// Two vectors are origin and direction; Unity's Ray constructor normalizes the direction,
		// so (0, 0, 2) is stored as (0, 0, 1).
		if (count == 2)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			UnityEngine.Ray obj = new UnityEngine.Ray(arg0, arg1);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Ray.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_origin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		// A null result means slot 1 held no Ray; a table there gets the unknown-member message,
		// and anything else gets the nil-index message.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name origin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index origin on a nil value");
			}
		}

		UnityEngine.Ray obj = (UnityEngine.Ray)o;
		LuaScriptMgr.Push(L, obj.origin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_origin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name origin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index origin on a nil value");
			}
		}

		// The cast unboxes a copy, so setting origin alone would not reach the Lua value;
		// SetValueObject writes the changed copy back.
		UnityEngine.Ray obj = (UnityEngine.Ray)o;
		obj.origin = LuaScriptMgr.GetVector3(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_direction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name direction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
			}
		}

		UnityEngine.Ray obj = (UnityEngine.Ray)o;
		LuaScriptMgr.Push(L, obj.direction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_direction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name direction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
			}
		}

		UnityEngine.Ray obj = (UnityEngine.Ray)o;
		// The new direction is assigned through the Ray property, so it is normalized just as in
		// the constructor.
		obj.direction = LuaScriptMgr.GetVector3(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// With origin zero and direction (0, 0, 1), GetPoint(5) is origin + direction * 5 = (0, 0,
		// 5); the distance is cast to float first.
		UnityEngine.Ray obj = (UnityEngine.Ray)LuaScriptMgr.GetNetObjectSelf(L, 1, "Ray");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 o = obj.GetPoint(arg0);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
