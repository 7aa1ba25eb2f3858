/*
 * Exposes LuaARHitTestResult to Lua. Register builds a table of two callable functions and three
 * read-write fields and hands both to LuaScriptMgr.RegisterLib under the name LuaARHitTestResult.
 * Each entry is a static callback in the Lua C-function shape: it reads its inputs from the Lua
 * stack behind L and returns how many values it pushed back. The six field accessors share one
 * guard, which raises a Lua error when there is no instance; the error text depends on whether
 * slot 1 held a table.
 */
using System;
using LuaInterface;

public class LuaARHitTestResultWrap
{
	static Type classType = typeof(LuaARHitTestResult);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateLuaARHitTestResult),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("position", get_position, set_position),
			new LuaField("rotation", get_rotation, set_rotation),
			new LuaField("matrix", get_matrix, set_matrix),
		};

		// Unlike the MonoBehaviour-based wrappers alongside it, this registration passes
		// typeof(object) as its last type.
		LuaScriptMgr.RegisterLib(L, "LuaARHitTestResult", typeof(LuaARHitTestResult), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaARHitTestResult(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaARHitTestResult obj = new LuaARHitTestResult();
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult obj = (LuaARHitTestResult)o;

		// luaL_error raises a Lua error and does not return, so a null object from slot 1 never
		// reaches the member access below. A table in slot 1 gets the unknown-member message, and
		// any other value gets the nil-value message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult obj = (LuaARHitTestResult)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		// Field assignment from Lua arrives as (self, key, value), so the new Vector3 is read from
		// slot 3, not slot 2.
		obj.position = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult obj = (LuaARHitTestResult)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult obj = (LuaARHitTestResult)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotation on a nil value");
			}
		}

		obj.rotation = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_matrix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult obj = (LuaARHitTestResult)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name matrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index matrix on a nil value");
			}
		}

		// Matrix4x4 goes out through PushValue rather than the Push used for Vector3 and
		// Quaternion.
		LuaScriptMgr.PushValue(L, obj.matrix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_matrix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult obj = (LuaARHitTestResult)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name matrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index matrix on a nil value");
			}
		}

		// The object from GetNetObject is unboxed straight to the Matrix4x4 struct, so a null
		// there throws instead of assigning.
		obj.matrix = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}
}
