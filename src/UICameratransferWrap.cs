/*
 * Binds the UICameratransfer component into Lua so scripts can read and write its follow target
 * and offset, plus a static timeline flag shared by every instance. Register hands a method table
 * and a field table to LuaScriptMgr under the name UICameratransfer, with MonoBehaviour as its
 * base. Each callback reads its arguments from the Lua stack and returns how many values it pushed
 * back. Instance accessors take the object at stack index 1, and setters take the new value at
 * index 3, after the key.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UICameratransferWrap
{
	public static void Register(IntPtr L)
	{
		// New maps to a callback that always raises an error, so Lua cannot construct the
		// component; __eq lets Lua compare two wrapped objects.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateUICameratransfer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[] {
			new LuaField("targetTransform", get_targetTransform, set_targetTransform),
			new LuaField("offset", get_offset, set_offset),
			new LuaField("isPlayTimeline", get_isPlayTimeline, set_isPlayTimeline),
		};

		LuaScriptMgr.RegisterLib(L, "UICameratransfer", typeof(UICameratransfer), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUICameratransfer(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UICameratransfer class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICameratransfer obj = (UICameratransfer)o;

		// A null result means slot 1 held no UICameratransfer; a table there gets the
		// unknown-member message, anything else (such as nil) gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetTransform");
			else
				LuaDLL.luaL_error(L, "attempt to index targetTransform on a nil value");
		}

		LuaScriptMgr.Push(L, obj.targetTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICameratransfer obj = (UICameratransfer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name offset");
			else
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
		}

		LuaScriptMgr.Push(L, obj.offset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlayTimeline(IntPtr L)
	{
		// Reads the static flag, so no instance is checked and the same value comes back whichever
		// object is indexed.
		LuaScriptMgr.Push(L, UICameratransfer.isPlayTimeline);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICameratransfer obj = (UICameratransfer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetTransform");
			else
				LuaDLL.luaL_error(L, "attempt to index targetTransform on a nil value");
		}

		// The assigned value sits in slot 3 because slot 2 holds the field name; it is fetched as
		// a Transform.
		obj.targetTransform = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICameratransfer obj = (UICameratransfer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name offset");
			else
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
		}

		obj.offset = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPlayTimeline(IntPtr L)
	{
		// Writes the static flag, so the value in slot 3 changes it for every instance, not just
		// the indexed one.
		UICameratransfer.isPlayTimeline = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any non-Unity value into null, so two such values compare equal;
		// Unity's == also treats a destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached type that GetClassType pushes back to Lua.
	/// </summary>
	static Type classType = typeof(UICameratransfer);
}
