using System;
using LuaInterface;

public class CSCUnitSkinCDescWrap
{
	public CSCUnitSkinCDescWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		#if MONO_LUA
		LuaMethod[] a = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUnitSkinCDesc),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] b = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("mapid", get_mapid, set_mapid),
			new LuaField("respath", get_respath, set_respath),
			new LuaField("resprefix", get_resprefix, set_resprefix),
			new LuaField("card", get_card, set_card),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUnitSkinCDesc", typeof(CSCUnitSkinCDesc), a, b, typeof(object));
		#else
		#endif
	}

	#if MONO_LUA
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCUnitSkinCDesc(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCUnitSkinCDesc obj = new CSCUnitSkinCDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitSkinCDesc.New");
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

		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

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
	private static int get_mapid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mapid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mapid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mapid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_respath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name respath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index respath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.respath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resprefix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resprefix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resprefix on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.resprefix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_card(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name card");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index card on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.card);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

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
	private static int set_mapid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mapid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mapid on a nil value");
			}
		}

		obj.mapid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_respath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name respath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index respath on a nil value");
			}
		}

		string arg0 = LuaScriptMgr.GetString(L, 3);
		obj.respath = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resprefix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resprefix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resprefix on a nil value");
			}
		}

		string arg0 = LuaScriptMgr.GetString(L, 3);
		obj.resprefix = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_card(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name card");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index card on a nil value");
			}
		}

		obj.card = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	static Type classType = typeof(CSCUnitSkinCDesc);
	#else
	#endif
}
