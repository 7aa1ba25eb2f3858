/*
 * Exposes the HttpConf class to Lua scripts: Register publishes a zero-argument constructor, a
 * type query and a readable and writable baseurl field under the Lua name
 * GSE.GameInitConfig.GseConf.HttpConf. Each callback reads its arguments from the Lua stack and
 * returns how many values it pushed back.
 */
using System;
using LuaInterface;

public class GSE_GameInitConfig_GseConf_HttpConfWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs;
		LuaField[] fields;
		regs = new LuaMethod[]{	
		new LuaMethod("New", _CreateGSE_GameInitConfig_GseConf_HttpConf),
		new LuaMethod("GetClassType", GetClassType),
		};

		fields = new LuaField[]{
		new LuaField("baseurl", get_baseurl, set_baseurl),
		};

		LuaScriptMgr.RegisterLib(L, "GSE.GameInitConfig.GseConf.HttpConf", typeof(WELLANO.GameInitConfig.GseConf.HttpConf), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGSE_GameInitConfig_GseConf_HttpConf(IntPtr L)
	{
		// Any argument count other than zero raises a Lua error, so New takes no arguments.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELLANO.GameInitConfig.GseConf.HttpConf obj = new WELLANO.GameInitConfig.GseConf.HttpConf();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSE.GameInitConfig.GseConf.HttpConf.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_baseurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANO.GameInitConfig.GseConf.HttpConf obj = (WELLANO.GameInitConfig.GseConf.HttpConf)o;

		// A null object at stack slot 1 raises a Lua error: a table there gets the unknown-member
		// message, and anything else gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name baseurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index baseurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.baseurl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_baseurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANO.GameInitConfig.GseConf.HttpConf obj = (WELLANO.GameInitConfig.GseConf.HttpConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name baseurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index baseurl on a nil value");
			}
		}

		// Lua passes the object, the key and the new value, so the value sits at stack slot 3.
		obj.baseurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	static Type classType = typeof(WELLANO.GameInitConfig.GseConf.HttpConf);
}
