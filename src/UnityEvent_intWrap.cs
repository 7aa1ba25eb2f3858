/*
 * Wraps UnityEvent<int> for Lua scripts as the library UnityEvent_int, so scripts can attach or
 * detach a listener and fire the event with a whole number. Each entry point reads the event from
 * stack slot 1 and its argument from slot 2. Each returns 0 because it pushes no results. A Lua
 * function listener is adapted by a closure that pushes the int and runs the function with one
 * argument. New is registered but only raises an error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
 using UnityEngine.Events;

public class UnityEvent_intWrap
{
	private static Type classType = typeof(UnityEngine.Events.UnityEvent<int>);

	private class LuaListener
	{
		public UnityEngine.Events.UnityEvent<int> evt;
		public LuaFunction func;
		public UnityEngine.Events.UnityAction<int> action;
	}

	private static List<LuaListener> luaListeners = new List<LuaListener>();
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEvent_int(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<int> class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
			new LuaMethod("New", _CreateUnityEvent_int),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] fields = new LuaField[]
		{
		};
		
		// Register must be called on a Lua state before any of these functions can be reached, and
		// the five LuaMethod names are the names scripts call.
		LuaScriptMgr.RegisterLib(L, "UnityEvent_int", typeof(UnityEngine.Events.UnityEvent<int>), methods, fields, typeof(UnityEngine.Events.UnityEventBase));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction func = null;
		UnityEngine.Events.UnityEvent<int> obj = (UnityEngine.Events.UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		UnityEngine.Events.UnityAction<int> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<int>));
		}
		else
		{
			func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The closure keeps both func and L, so later firings call into the same Lua state the
			// listener was added from.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(oldTop, 1);
					func.EndPCall(oldTop);
				});
			};

		}
		
		obj.AddListener(arg0);

		if (func != null)
		{
			LuaListener entry = new LuaListener();
			entry.evt = obj;
			entry.func = func;
			entry.action = arg0;
			luaListeners.Add(entry);
		}
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction func = null;
		UnityEngine.Events.UnityEvent<int> obj = (UnityEngine.Events.UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		UnityEngine.Events.UnityAction<int> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<int>));
		}
		else
		{
			func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(oldTop, 1);
					func.EndPCall(oldTop);
				});
			};

		}
		
		if (func != null)
		{
			for (int i = 0; i < luaListeners.Count; i++)
			{
				LuaListener entry = luaListeners[i];

				if (ReferenceEquals(entry.evt, obj) && entry.func.Equals(func))
				{
					arg0 = entry.action;
					luaListeners.RemoveAt(i);
					break;
				}
			}
		}

		obj.RemoveListener(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Events.UnityEvent<int> obj = (UnityEngine.Events.UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		// GetNumber yields a double and the cast truncates toward zero, so 2.9 fires the event
		// with 2 and -2.9 fires it with -2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.Invoke(arg0);
		return 0;
	}
}
