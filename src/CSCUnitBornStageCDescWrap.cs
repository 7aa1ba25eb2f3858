/*
 * Lets Lua create CSCUnitBornStageCDesc objects and read or write their id and duration fields.
 * Register pairs New and GetClassType with the two field accessors and passes object as the base
 * type, so no Unity base class is linked. Every accessor fetches the instance from stack slot 1
 * and raises a Lua error if none is there. It then pushes the field, or assigns it from slot 3.
 */
using System;
using LuaInterface;

public class CSCUnitBornStageCDescWrap
{
	static Type classType = typeof(CSCUnitBornStageCDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUnitBornStageCDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("duration", get_duration, set_duration),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUnitBornStageCDesc", typeof(CSCUnitBornStageCDesc), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCUnitBornStageCDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSCUnitBornStageCDesc obj = new CSCUnitBornStageCDesc();
		// New uses PushObject, where the Unity wrappers use Push, for this plain C# class.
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
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)o;

		// The table branch covers an accessor called on a Lua table rather than on a wrapped
		// instance.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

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
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Lua numbers are doubles and the cast truncates toward zero, so 7.9 stores 7 and -1.5
		// stores -1.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		// The value is narrowed to float, so a value like 0.1 is stored with float precision
		// rather than the double Lua passed.
		obj.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
