/*
 * Exposes UnityEngine.RectOffset to Lua with a zero-argument constructor, GetClassType, and
 * read/write access to left, right, top and bottom. RectOffset is a class, so every accessor works
 * on the instance referenced from stack slot 1. Setters assign directly and write nothing back to
 * the stack. Each setter truncates the incoming Lua number to int.
 */
using System;
using LuaInterface;

public class RectOffsetWrap
{
	static Type classType = typeof(UnityEngine.RectOffset);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRectOffset),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("left", get_left, set_left),
			new LuaField("right", get_right, set_right),
			new LuaField("top", get_top, set_top),
			new LuaField("bottom", get_bottom, set_bottom),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectOffset", typeof(UnityEngine.RectOffset), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRectOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Built with the parameterless constructor and pushed with PushObject, not the PushValue
		// the struct wrappers use.
		UnityEngine.RectOffset obj = new UnityEngine.RectOffset();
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
	static int get_left(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast comes before the null check. Casting a null reference to a class type succeeds,
		// so a value that is not wrapped reaches the check as null. A wrapped object of an
		// unrelated class would instead throw InvalidCastException here.
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		// A table in slot 1 gets "unknown member name"; other values get the nil-index message.
		// luaL_error does not return normally, so obj is non-null past this block.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name left");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index left on a nil value");
			}
		}

		// The int field is pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.left);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_left(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name left");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index left on a nil value");
			}
		}

		// The cast truncates toward zero: 7.9 becomes 7 and -7.9 becomes -7. No SetValueObject
		// follows, because the change lands on the referenced object itself.
		obj.left = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_right(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name right");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index right on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_right(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name right");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index right on a nil value");
			}
		}

		// Same truncation as left; for example, 3.5 sets right to 3. The value comes from slot 3,
		// and slot 2 is not read.
		obj.right = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_top(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name top");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index top on a nil value");
			}
		}

		// Like the other getters, this reads the live object, so a change made by any setter shows
		// up here at once.
		LuaScriptMgr.Push(L, obj.top);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_top(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name top");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index top on a nil value");
			}
		}

		// A Lua value of 0.99 truncates to 0, so fractional inputs below 1 clear the edge.
		obj.top = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bottom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bottom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bottom on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bottom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bottom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bottom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bottom on a nil value");
			}
		}

		// Negative values pass through unchanged apart from truncation; for example, -2.5 sets
		// bottom to -2.
		obj.bottom = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
