/*
 * Exposes UIShineEffect components to Lua scripts. Register builds a method table and a field
 * table of native callbacks and hands both to LuaScriptMgr.RegisterLib under the Lua name
 * "UIShineEffect", with MonoBehaviour named as the base type. Each getter and setter reads the
 * component from Lua stack slot 1, raises a Lua error if no object is mapped there, and then reads
 * or writes one public member. Scripts cannot construct the type, and two references are compared
 * through the Unity-aware equality callback.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIShineEffectWrap
{
	public static void Register(IntPtr L)
	{
		// These names become callable from Lua. "__eq" is the equality metamethod, so == between
		// two such values in Lua reaches Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUIShineEffect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};

		// Each entry pairs a getter with a setter, giving Lua read and write access to exactly
		// these five members.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("totalShineTime", get_totalShineTime, set_totalShineTime),
			new LuaField("shinedTime", get_shinedTime, set_shinedTime),
			new LuaField("alphaCurve", get_alphaCurve, set_alphaCurve),
			new LuaField("shineImg", get_shineImg, set_shineImg),
			new LuaField("reshine", get_reshine, set_reshine),
		};

		LuaScriptMgr.RegisterLib(L, "UIShineEffect", typeof(UIShineEffect), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled Unity builds need. Every callback here follows the Lua C function
	/// convention: it returns the number of values it pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIShineEffect(IntPtr L)
	{
		// Calling New from Lua always raises this error, so Lua only works with component
		// instances it already holds.
		LuaDLL.luaL_error(L, "UIShineEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totalShineTime(IntPtr L)
	{
		// Slot 1 holds the object being indexed. A failed lookup yields null, which the reference
		// cast lets through to the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// If slot 1 is a Lua table with no mapped object, the script indexed a plain table, so
			// the message reports an unknown member rather than a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalShineTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalShineTime on a nil value");
			}
		}

		// In the Lua C API, luaL_error raises an error and does not return, so this line is
		// reached only when obj was found.
		LuaScriptMgr.Push(L, obj.totalShineTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shinedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shinedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shinedTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shinedTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alphaCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alphaCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alphaCurve on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.alphaCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shineImg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shineImg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shineImg on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shineImg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_reshine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reshine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reshine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.reshine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_totalShineTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalShineTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalShineTime on a nil value");
			}
		}

		// The new value is read from slot 3, following the (object, key, value) order of a Lua
		// assignment. The double from Lua is narrowed to float.
		obj.totalShineTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shinedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shinedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shinedTime on a nil value");
			}
		}

		obj.shinedTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alphaCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alphaCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alphaCurve on a nil value");
			}
		}

		obj.alphaCurve = (AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(AnimationCurve));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shineImg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shineImg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shineImg on a nil value");
			}
		}

		obj.shineImg = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Image));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_reshine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reshine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reshine on a nil value");
			}
		}

		obj.reshine = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` turns any value that is not a UnityEngine.Object into null. Two non-Unity values,
		// such as two plain Lua tables, therefore compare equal and give true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This is UnityEngine.Object's overloaded ==, which also treats a destroyed object as
		// equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetClassType pushes this cached Type.
	/// </summary>
	static Type classType = typeof(UIShineEffect);
}
