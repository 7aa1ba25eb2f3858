/*
 * Exposes AudioListenerPosSetting to Lua scripts. Register hands the method table and field table
 * to LuaScriptMgr.RegisterLib with GSEMonoBehaviour as the base type, and Lua calls then reach the
 * static callbacks below. Lua cannot construct the type, reads and writes mDesignPercent through a
 * getter and setter pair, and compares two instances as UnityEngine.Object values.
 */
using System;
using LuaInterface;

public class AudioListenerPosSettingWrap {
    static LuaMethod[] regs = new LuaMethod[]
    {
		new LuaMethod("New", _CreateAudioListenerPosSetting),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("mDesignPercent", get_mDesignPercent, set_mDesignPercent),
	};

	static Type classType = typeof(AudioListenerPosSetting);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AudioListenerPosSetting", typeof(AudioListenerPosSetting), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAudioListenerPosSetting(IntPtr L)
	{
		// Calling New from Lua always raises this Lua error.
		LuaDLL.luaL_error(L, "AudioListenerPosSetting class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType (IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mDesignPercent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioListenerPosSetting obj = (AudioListenerPosSetting)o;
		// A null object here means slot 1 was either a table the wrapper does not map or a value
		// with no object behind it, and each case gets its own message.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
		
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDesignPercent");
			}	
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDesignPercent on a nil value");
			}	
		}

		LuaScriptMgr.Push(L, obj.mDesignPercent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mDesignPercent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioListenerPosSetting obj = (AudioListenerPosSetting)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
		
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDesignPercent");
			}	
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDesignPercent on a nil value");
			}	
		}

		// Slot 3 holds the assigned value, after the object and the key, and Lua's number is
		// narrowed to float.
		obj.mDesignPercent = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded == for UnityEngine.Object, under which a destroyed object
		// counts as null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
