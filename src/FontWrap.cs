/*
 * Exposes UnityEngine.Font to Lua as "UnityEngine.Font", registered under UnityEngine.Object. New
 * builds a font from zero or one argument, and the two methods dispatch on argument count or
 * types. Four fields are bound through getter and setter callbacks, two of them read-only. Every
 * field callback takes the font from slot 1, turns a missing font into a Lua error, and returns
 * the number of values pushed.
 */
using System;
using LuaInterface;

public class FontWrap
{
	static Type classType = typeof(UnityEngine.Font);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CreateDynamicFontFromOSFont", CreateDynamicFontFromOSFont),
			new LuaMethod("RequestCharactersInTexture", RequestCharactersInTexture),
			new LuaMethod("New", _CreateFont),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null setter leaves dynamic and fontSize read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("material", get_material, set_material),
			new LuaField("fontNames", get_fontNames, set_fontNames),
			new LuaField("dynamic", get_dynamic, null),
			new LuaField("fontSize", get_fontSize, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Font", typeof(UnityEngine.Font), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFont(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// No arguments make an empty font. One argument is read as a string and passed to
		// Font(string) as its name.
		if (count == 0)
		{
			UnityEngine.Font obj = new UnityEngine.Font();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Font obj = new UnityEngine.Font(arg0);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Font.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_material(IntPtr L)
	{
		// GetLuaObject reads slot 1. The branch below tells an unknown member on a table apart
		// from indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Font obj = (UnityEngine.Font)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name material");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.material);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_material(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Font obj = (UnityEngine.Font)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name material");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}

		// The new value is read from slot 3, not slot 2, through GetUnityObject as a Material.
		obj.material = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fontNames(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Font obj = (UnityEngine.Font)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontNames");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontNames on a nil value");
			}
		}

		// fontNames is a string array, so it goes through PushArray. The setter reads it back with
		// GetArrayString from slot 3.
		LuaScriptMgr.PushArray(L, obj.fontNames);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fontNames(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Font obj = (UnityEngine.Font)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontNames");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontNames on a nil value");
			}
		}

		obj.fontNames = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dynamic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Font obj = (UnityEngine.Font)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dynamic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dynamic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.dynamic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fontSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Font obj = (UnityEngine.Font)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fontSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDynamicFontFromOSFont(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The string[] overload is tried before the single-string one, so a Lua array of names
		// reaches the first and a plain name the second. The int is the font size.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string[]), typeof(int)))
		{
			string[] arg0 = LuaScriptMgr.GetArrayString(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Font o = UnityEngine.Font.CreateDynamicFontFromOSFont(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(int)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Font o = UnityEngine.Font.CreateDynamicFontFromOSFont(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Font.CreateDynamicFontFromOSFont");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCharactersInTexture(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Dispatch by count: two values request the characters at the default size and style,
		// three add the size, and four add a FontStyle read as a .NET enum object.
		if (count == 2)
		{
			UnityEngine.Font obj = (UnityEngine.Font)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Font");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.RequestCharactersInTexture(arg0);
			// Returns 0 because RequestCharactersInTexture returns nothing and nothing is pushed.
			return 0;
		}

		if (count == 3)
		{
			UnityEngine.Font obj = (UnityEngine.Font)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Font");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.RequestCharactersInTexture(arg0, arg1);
			return 0;
		}

		if (count == 4)
		{
			UnityEngine.Font obj = (UnityEngine.Font)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Font");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.FontStyle arg2 = (UnityEngine.FontStyle)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.FontStyle));
			obj.RequestCharactersInTexture(arg0, arg1, arg2);
			return 0;
		}

		// Reached with fewer than two or more than four values.
		LuaDLL.luaL_error(L, "invalid arguments to method: Font.RequestCharactersInTexture");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn non-Unity values into null, and UnityEngine.Object's == treats a
		// destroyed font as null. So a destroyed font compares equal to nil.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
