/*
 * Gives Lua access to UnityEngine.Texture. Register lists New, GetClassType and __eq, plus four
 * properties each tied to a getter and a setter, and registers them with UnityEngine.Object as the
 * base type. Every property callback takes the target from stack slot 1. When that slot does not
 * resolve to an object, the callback raises a Lua error whose text depends on whether the slot
 * held a table. Getters push one value and return 1; setters push nothing and return 0.
 */
using System;
using LuaInterface;

public class TextureWrap
{
	static Type classType = typeof(UnityEngine.Texture);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTexture),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua field name with its getter and setter callbacks. All four fields
		// here are given a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("width", get_width, set_width),
			new LuaField("height", get_height, set_height),
			new LuaField("filterMode", get_filterMode, set_filterMode),
			new LuaField("wrapMode", get_wrapMode, set_wrapMode),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture", typeof(UnityEngine.Texture), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTexture(IntPtr L)
	{
		// New accepts no arguments, so the count check turns away any call that passes some.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Texture obj = new UnityEngine.Texture();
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
	static int get_width(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		// A null here covers both a nil slot and a Lua table that carries no wrapped object. A
		// table is reported as an unknown member; any other value is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name width");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index width on a nil value");
			}
		}

		// The width is read from the live texture on every access; the wrapper keeps no copy
		// between calls.
		LuaScriptMgr.Push(L, obj.width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_width(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name width");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index width on a nil value");
			}
		}

		// The new value is read from slot 3, with slot 1 holding the texture; slot 2 is not read.
		// A fractional Lua number is truncated, so 255.8 becomes 255.
		obj.width = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}

		obj.height = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_filterMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name filterMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index filterMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.filterMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_filterMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name filterMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index filterMode on a nil value");
			}
		}

		// Slot 3 is converted by GetNetObject for the FilterMode type and then cast. The wrapMode
		// setter below follows the same pattern with TextureWrapMode.
		obj.filterMode = (UnityEngine.FilterMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FilterMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wrapMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wrapMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture obj = (UnityEngine.Texture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wrapMode on a nil value");
			}
		}

		obj.wrapMode = (UnityEngine.TextureWrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextureWrapMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This works as in the other wrappers: both slots are cast to UnityEngine.Object with as,
		// so a value of any other type takes part in the comparison as null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
