/*
 * Makes UnityEvent<string> usable from Lua under the name UnityEvent_string, letting scripts
 * register or unregister a listener and fire the event with a text value. Register fills a method
 * table and hands it to LuaScriptMgr.RegisterLib with UnityEventBase as the base type. A listener
 * argument is either a C# UnityAction<string>, which is cast directly, or a Lua function, which is
 * wrapped in a closure that forwards the string. Creating the event from Lua always raises an
 * error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
 using UnityEngine.Events;

public class UnityEvent_stringWrap
{
	private static Type classType = typeof(UnityEngine.Events.UnityEvent<string>);

	private class LuaListener
	{
		public UnityEngine.Events.UnityEvent<string> evt;
		public LuaFunction func;
		public UnityEngine.Events.UnityAction<string> action;
	}

	private static List<LuaListener> luaListeners = new List<LuaListener>();
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEvent_string(IntPtr L)
	{
		// Raising the error here means a script calling UnityEvent_string.New gets a Lua error
		// instead of a new event.
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<string> class does not have a constructor function");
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
			new LuaMethod("New", _CreateUnityEvent_string),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] fields = new LuaField[]
		{
		};
		
		LuaScriptMgr.RegisterLib(L, "UnityEvent_string", typeof(UnityEngine.Events.UnityEvent<string>), methods, fields, typeof(UnityEngine.Events.UnityEventBase));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction func = null;
		UnityEngine.Events.UnityEvent<string> obj = (UnityEngine.Events.UnityEvent<string>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<string>");
		UnityEngine.Events.UnityAction<string> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<string>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<string>));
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
		UnityEngine.Events.UnityEvent<string> obj = (UnityEngine.Events.UnityEvent<string>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<string>");
		UnityEngine.Events.UnityAction<string> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		// Same split as AddListener: the Lua type of slot 2 decides between casting a C# delegate
		// and wrapping a Lua function in a new closure.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<string>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<string>));
		}
		else
		{
			func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					// The top value returned by BeginPCall is given to PCall, together with 1 for
					// the single pushed string, and then to EndPCall.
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
		UnityEngine.Events.UnityEvent<string> obj = (UnityEngine.Events.UnityEvent<string>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<string>");
		// Slot 2 is read as text with GetLuaString before the event is fired, and each listener
		// then receives that value.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Invoke(arg0);
		return 0;
	}
}
