/*
 * Lets Lua scripts reach the ShowcaseSimulator singleton through the LuaInterface binding.
 * Register must run before any of these callbacks. It publishes the library "ShowcaseSimulator"
 * with U1MonoSingleton<ShowcaseSimulator> as its base, so Lua gets the instance from GetInstance
 * rather than from New. Scripts can read and write the duration (float) and start (boolean) fields
 * and three LuaFunction callback fields. The three callbacks can be set one at a time through
 * their fields, or all together through RegShowcaseMgr. Every field accessor resolves stack slot 1
 * to the simulator and raises a Lua error when that fails.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ShowcaseSimulatorWrap
{
	public static void Register(IntPtr L)
	{
		// Static calls such as GetInstance are listed beside instance calls such as
		// RegShowcaseMgr. The two kinds differ only in how many stack slots each callback checks.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("GetInstance", new LuaCSFunction(ShowcaseSimulatorWrap.GetInstance)),
			new LuaMethod("RegShowcaseMgr", new LuaCSFunction(ShowcaseSimulatorWrap.RegShowcaseMgr)),
			new LuaMethod("New", new LuaCSFunction(ShowcaseSimulatorWrap._CreateShowcaseSimulator)),
			new LuaMethod("GetClassType", new LuaCSFunction(ShowcaseSimulatorWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(ShowcaseSimulatorWrap.Lua_Eq))
		};
		// Each field pairs a getter, which pushes one value, with a setter, which pushes none. The
		// three ShowcaseMgr_ entries hold LuaFunction references rather than plain values.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("duration", new LuaCSFunction(ShowcaseSimulatorWrap.get_duration), new LuaCSFunction(ShowcaseSimulatorWrap.set_duration)),
			new LuaField("start", new LuaCSFunction(ShowcaseSimulatorWrap.get_start), new LuaCSFunction(ShowcaseSimulatorWrap.set_start)),
			new LuaField("ShowcaseMgr_SimulateReset", new LuaCSFunction(ShowcaseSimulatorWrap.get_ShowcaseMgr_SimulateReset), new LuaCSFunction(ShowcaseSimulatorWrap.set_ShowcaseMgr_SimulateReset)),
			new LuaField("ShowcaseMgr_SimulateStart", new LuaCSFunction(ShowcaseSimulatorWrap.get_ShowcaseMgr_SimulateStart), new LuaCSFunction(ShowcaseSimulatorWrap.set_ShowcaseMgr_SimulateStart)),
			new LuaField("ShowcaseMgr_SetSimulateUnit", new LuaCSFunction(ShowcaseSimulatorWrap.get_ShowcaseMgr_SetSimulateUnit), new LuaCSFunction(ShowcaseSimulatorWrap.set_ShowcaseMgr_SetSimulateUnit))
		};
		// With the singleton base type passed here, members not listed in these tables are looked
		// up through that registered base.
		LuaScriptMgr.RegisterLib(L, "ShowcaseSimulator", typeof(ShowcaseSimulator), array, array2, typeof(U1MonoSingleton<ShowcaseSimulator>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateShowcaseSimulator(IntPtr L)
	{
		// Raises a Lua error on any call, because the instance comes from GetInstance.
		LuaDLL.luaL_error(L, "ShowcaseSimulator class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Gives Lua the Type cached in classType.
		LuaScriptMgr.Push(L, ShowcaseSimulatorWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		// Slot 1 is not a ShowcaseSimulator. A table there gets the unknown-member message, and
		// anything else gets the nil-index message. The getters and setters below all repeat this
		// check with their own member name.
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}
		// duration is pushed as a Lua number.
		LuaScriptMgr.Push(L, showcaseSimulator.duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_start(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name start");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index start on a nil value");
			}
		}
		LuaScriptMgr.Push(L, showcaseSimulator.start);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShowcaseMgr_SimulateReset(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowcaseMgr_SimulateReset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowcaseMgr_SimulateReset on a nil value");
			}
		}
		// Pushes the stored LuaFunction back to Lua, so a script can read back the callback it
		// set.
		LuaScriptMgr.Push(L, showcaseSimulator.ShowcaseMgr_SimulateReset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShowcaseMgr_SimulateStart(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowcaseMgr_SimulateStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowcaseMgr_SimulateStart on a nil value");
			}
		}
		LuaScriptMgr.Push(L, showcaseSimulator.ShowcaseMgr_SimulateStart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShowcaseMgr_SetSimulateUnit(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowcaseMgr_SetSimulateUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowcaseMgr_SetSimulateUnit on a nil value");
			}
		}
		LuaScriptMgr.Push(L, showcaseSimulator.ShowcaseMgr_SetSimulateUnit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_duration(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}
		// The value comes from slot 3, and slot 2 is never read. The Lua number is narrowed to
		// float, so 1.25 is stored exactly while 0.1 is rounded.
		showcaseSimulator.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_start(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name start");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index start on a nil value");
			}
		}
		// GetBoolean converts slot 3 to the bool stored in start.
		showcaseSimulator.start = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ShowcaseMgr_SimulateReset(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowcaseMgr_SimulateReset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowcaseMgr_SimulateReset on a nil value");
			}
		}
		// Stores the function in slot 3 as the reset callback. The start and unit callbacks below
		// are set the same way.
		showcaseSimulator.ShowcaseMgr_SimulateReset = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ShowcaseMgr_SimulateStart(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowcaseMgr_SimulateStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowcaseMgr_SimulateStart on a nil value");
			}
		}
		showcaseSimulator.ShowcaseMgr_SimulateStart = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ShowcaseMgr_SetSimulateUnit(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)luaObject;
		if (showcaseSimulator == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowcaseMgr_SetSimulateUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowcaseMgr_SetSimulateUnit on a nil value");
			}
		}
		showcaseSimulator.ShowcaseMgr_SetSimulateUnit = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		// Exactly zero arguments are accepted. ShowcaseSimulator.GetInstance() works, but the
		// colon form, which would pass a self argument, fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		ShowcaseSimulator instance = ShowcaseSimulator.GetInstance();
		LuaScriptMgr.Push(L, instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegShowcaseMgr(IntPtr L)
	{
		// Four slots are required: the simulator in slot 1, then three functions in slots 2 to 4.
		// For example, sim:RegShowcaseMgr(a, b, c) gives exactly four.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ShowcaseSimulator showcaseSimulator = (ShowcaseSimulator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowcaseSimulator");
		LuaFunction luaFunction = LuaScriptMgr.GetLuaFunction(L, 2);
		LuaFunction luaFunction2 = LuaScriptMgr.GetLuaFunction(L, 3);
		LuaFunction luaFunction3 = LuaScriptMgr.GetLuaFunction(L, 4);
		// The three functions are passed on in stack order. What the simulator does with them is
		// up to RegShowcaseMgr.
		showcaseSimulator.RegShowcaseMgr(luaFunction, luaFunction2, luaFunction3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == decides equality. A value that is not a UnityEngine.Object becomes
		// null after the as cast before the comparison.
		bool flag = x == y;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// Cached once per class, so each GetClassType call pushes the same Type.
	/// </summary>
	private static Type classType = typeof(ShowcaseSimulator);
}
