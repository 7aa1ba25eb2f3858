/*
 * Exposes the UnityEngine.RaycastHit struct to Lua. Register collects static functions and
 * per-member getter/setter pairs and passes them to LuaScriptMgr.RegisterLib. Every accessor
 * unboxes a copy of the value in stack slot 1. Each setter therefore hands the changed copy back
 * with SetValueObject so that the Lua-side value sees the change. collider and transform get a
 * null setter, so they can only be read.
 */
using System;
using LuaInterface;

public class RaycastHitWrap
{
	/// <summary>
	/// Returned to Lua by GetClassType; it is set once when the class loads and never reassigned.
	/// </summary>
	static Type classType = typeof(UnityEngine.RaycastHit);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRaycastHit),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("point", get_point, set_point),
			new LuaField("normal", get_normal, set_normal),
			new LuaField("distance", get_distance, set_distance),
			new LuaField("collider", get_collider, null),
			new LuaField("transform", get_transform, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.RaycastHit", typeof(UnityEngine.RaycastHit), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRaycastHit(IntPtr L)
	{
		// Rejects any call that has arguments. The result is the struct's default value, pushed
		// with PushValue, the same call the Rect wrapper uses; the class RectOffset uses
		// PushObject instead.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.RaycastHit obj = new UnityEngine.RaycastHit();
		LuaScriptMgr.PushValue(L, obj);
		// Each callback returns the number of results it left on the Lua stack: 1 for constructors
		// and getters, 0 for setters.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_point(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		// A null result means slot 1 does not hold a wrapped RaycastHit.
		if (o == null)
		{
			// A plain table in slot 1 gets "unknown member name"; any other value, such as nil,
			// gets the nil-index message. luaL_error raises a Lua error and does not return
			// normally, so the unboxing below only sees a non-null object.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name point");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index point on a nil value");
			}
		}

		// Unboxing yields a copy of the struct; reading from that copy is enough for a getter.
		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		LuaScriptMgr.Push(L, obj.point);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_point(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name point");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index point on a nil value");
			}
		}

		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		// The new value is read from slot 3; slot 2 is not read.
		obj.point = LuaScriptMgr.GetVector3(L, 3);
		// Writes the modified copy back into slot 1. Without this call the assignment above would
		// change only the local copy, and Lua would keep the old point.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normal on a nil value");
			}
		}

		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		LuaScriptMgr.Push(L, obj.normal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_normal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normal on a nil value");
			}
		}

		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		// Same copy, modify and write-back sequence as set_point; dropping SetValueObject would
		// discard the new normal.
		obj.normal = LuaScriptMgr.GetVector3(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index distance on a nil value");
			}
		}

		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		LuaScriptMgr.Push(L, obj.distance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index distance on a nil value");
			}
		}

		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		// The Lua double is narrowed to float, so digits beyond float precision are lost.
		obj.distance = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_collider(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name collider");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index collider on a nil value");
			}
		}

		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		// No setter is registered for collider, so this getter is the only access.
		LuaScriptMgr.Push(L, obj.collider);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transform on a nil value");
			}
		}

		UnityEngine.RaycastHit obj = (UnityEngine.RaycastHit)o;
		LuaScriptMgr.Push(L, obj.transform);
		return 1;
	}
}
