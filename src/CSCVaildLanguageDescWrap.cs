using System;
using LuaInterface;

public class CSCVaildLanguageDescWrap
{
	public CSCVaildLanguageDescWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		#if MONO_LUA
		LuaMethod[] a = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCVaildLanguageDesc),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] b = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("name", get_name, set_name),
			new LuaField("font", get_font, set_font),
			new LuaField("order", get_order, set_order),
		};

		LuaScriptMgr.RegisterLib(L, "CSCVaildLanguageDesc", typeof(CSCVaildLanguageDesc), a, b, typeof(object));
		#else
		#endif
	}

	#if MONO_LUA
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCVaildLanguageDesc(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCVaildLanguageDesc obj = new CSCVaildLanguageDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCVaildLanguageDesc.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_font(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.font);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_order(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name order");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index order on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.order);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		string arg0 = LuaScriptMgr.GetString(L, 3);
		obj.name = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_font(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		string arg0 = LuaScriptMgr.GetString(L, 3);
		obj.font = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_order(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name order");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index order on a nil value");
			}
		}

		obj.order = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	static Type classType = typeof(CSCVaildLanguageDesc);
	#else
	#endif
}
