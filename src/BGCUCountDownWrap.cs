/*
 * Exposes a countdown component's methods and members to Lua under the name BGCUCountDown.
 * Register installs the method table and the three property accessors; every other function is a
 * Lua C callback that reads its arguments from the Lua stack, calls the component, pushes any
 * result and returns how many values it pushed. Script functions assigned as callbacks are wrapped
 * in delegates that queue the Lua call through LuaDelegateColletor instead of calling it at once.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class BGCUCountDownWrap
{
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback; "__eq" serves as the equality metamethod for
		// == in scripts.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("StartTimer", StartTimer),
			new LuaMethod("StopTimer", StopTimer),
			new LuaMethod("IsStartTimer", IsStartTimer),
			new LuaMethod("New", _CreateBGCUCountDown),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a member name with its getter and setter, so scripts can read and
		// assign these members directly on a component.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onTimerCallback", get_onTimerCallback, set_onTimerCallback),
			new LuaField("endTimerCallback", get_endTimerCallback, set_endTimerCallback),
			new LuaField("timerLabel", get_timerLabel, set_timerLabel),
		};

		// GSEMonoBehaviour is passed as the base type, next to the concrete type held in
		// classType.
		LuaScriptMgr.RegisterLib(L, "BGCUCountDown", typeof(BGCUCountDown), reg, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUCountDown(IntPtr L)
	{
		// luaL_error raises a Lua error, so calling New always fails; scripts must use a component
		// that already exists.
		LuaDLL.luaL_error(L, "BGCUCountDown class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onTimerCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCountDown BGCUCountDown = (BGCUCountDown)obj;

		// With no component in slot 1, a table there gets the unknown-member message and any other
		// value gets the nil-index message; the other accessors make the same check.
		if (BGCUCountDown == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTimerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTimerCallback on a nil value");
			}
		}

		// The delegate is pushed as it stands, including a wrapper built by the setter below.
		LuaScriptMgr.Push(L, (Delegate)BGCUCountDown.onTimerCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endTimerCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCountDown BGCUCountDown = (BGCUCountDown)obj;

		if (BGCUCountDown == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTimerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTimerCallback on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (Delegate)BGCUCountDown.endTimerCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_timerLabel(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCountDown BGCUCountDown = (BGCUCountDown)obj;

		if (BGCUCountDown == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timerLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timerLabel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (UnityEngine.Object)BGCUCountDown.timerLabel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onTimerCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCountDown BGCUCountDown = (BGCUCountDown)obj;

		if (BGCUCountDown == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTimerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTimerCallback on a nil value");
			}
		}

		// Slot 3 holds the assigned value; slot 2 is not read.
		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);

		if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
		{
			 // Any value that is not a Lua function, such as a delegate from C#, is converted with
			 // GetNetObject and stored as an OnTimerDelegate.
			 BGCUCountDown.onTimerCallback = (OnTimerDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(OnTimerDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			 // The stored delegate does not run the script when the timer fires; it only queues a
			 // closure that later calls func with the float it was given.
			 BGCUCountDown.onTimerCallback = (float param0) =>
			 {
				 LuaDelegateColletor.AddFuncDelegate(() =>
				 {
					 // BeginPCall, pushing the one argument, PCall with an argument count of 1 and
					 // EndPCall must run in this order; the Lua state L is the one captured when
					 // the callback was set.
					 int oldTop = func.BeginPCall();
					 LuaScriptMgr.Push(L, param0);
					 func.PCall(oldTop, 1);
					 func.EndPCall(oldTop);
				 });
			 };
		}
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endTimerCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCountDown BGCUCountDown = (BGCUCountDown)obj;

		if (BGCUCountDown == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTimerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTimerCallback on a nil value");
			}
		}

		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);

		if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
		{
			 BGCUCountDown.endTimerCallback = (OnTimerDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(OnTimerDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			 // Same wrapping as onTimerCallback: the end callback also receives a float and queues
			 // the Lua call.
			 BGCUCountDown.endTimerCallback = (float param0) =>
			 {
				 LuaDelegateColletor.AddFuncDelegate(() =>
				 {
					 int oldTop = func.BeginPCall();
					 LuaScriptMgr.Push(L, param0);
					 func.PCall(oldTop, 1);
					 func.EndPCall(oldTop);
				 });
			 };
		}
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_timerLabel(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCountDown BGCUCountDown = (BGCUCountDown)obj;

		if (BGCUCountDown == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timerLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timerLabel on a nil value");
			}
		}

		 // GetUnityObject converts slot 3 to a Text component.
		 BGCUCountDown.timerLabel = (Text)LuaScriptMgr.GetUnityObject(L, 3, typeof(Text));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartTimer(IntPtr L)
	{
		// Seven values: the component itself plus the six arguments of StartTimer.
		LuaScriptMgr.CheckArgsCount(L, 7);
		var obj = LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCountDown");
		// Lua numbers are cast to int, which truncates toward zero, so 2.9 becomes 2 and -2.9
		// becomes -2.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
		string arg6 = LuaScriptMgr.GetLuaString(L, 7);
		((BGCUCountDown)obj).StartTimer(arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopTimer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		var obj = LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCountDown");
		((BGCUCountDown)obj).StopTimer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsStartTimer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		var obj = LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCountDown");
		bool o = ((BGCUCountDown)obj).IsStartTimer();
		// Pushes the component's answer as a Lua boolean.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null through as, so two such values compare
		// equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded ==, which also reports a destroyed object as equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetClassType pushes this value to scripts.
	/// </summary>
	static Type classType = typeof(BGCUCountDown);
}
