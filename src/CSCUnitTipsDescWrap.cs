using System;
using LuaInterface;

public class CSCUnitTipsDescWrap
{
	public CSCUnitTipsDescWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		#if MONO_LUA
		LuaMethod[] a = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUnitTipsDesc),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] b = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("attack_type", get_attack_type, set_attack_type),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUnitTipsDesc", typeof(CSCUnitTipsDesc), a, b, typeof(object));
		#else
		#endif
	}

	#if MONO_LUA
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCUnitTipsDesc(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCUnitTipsDesc obj = new CSCUnitTipsDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitTipsDesc.New");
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

		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)o;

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
	private static int get_attack_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attack_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attack_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attack_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)o;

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
	private static int set_attack_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attack_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attack_type on a nil value");
			}
		}

		obj.attack_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	static Type classType = typeof(CSCUnitTipsDesc);
	#else
	#endif
}
