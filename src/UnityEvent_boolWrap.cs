/*
 * Exposes UnityEvent<bool> to Lua as the library UnityEvent_bool. Its AddListener, RemoveListener
 * and Invoke take the event as the first argument and one value as the second. Register must run
 * against a Lua state before scripts can reach any of these entries. A listener is either a C#
 * UnityAction<bool> or a Lua function; a Lua function is wrapped in a C# closure that pushes the
 * bool and calls it. New always raises a Lua error, and GetClassType pushes the shared classType.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
 using UnityEngine.Events;

public class UnityEvent_boolWrap
{
	private static Type classType = typeof(UnityEngine.Events.UnityEvent<bool>);

	private class LuaListener
	{
		public UnityEngine.Events.UnityEvent<bool> evt;
		public LuaFunction func;
		public UnityEngine.Events.UnityAction<bool> action;
	}

	private static List<LuaListener> luaListeners = new List<LuaListener>();
	
	/// <summary>
	/// Bound to New. luaL_error raises a Lua error, so scripts can never build this event and must
	/// be given one from C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEvent_bool(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<bool> class does not have a constructor function");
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
			new LuaMethod("New", _CreateUnityEvent_bool),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] fields = new LuaField[]
		{
		};
		
		// UnityEventBase is passed as the base type of the registered library, and the empty
		// fields array means no properties are exposed.
		LuaScriptMgr.RegisterLib(L, "UnityEvent_bool", typeof(UnityEngine.Events.UnityEvent<bool>), methods, fields, typeof(UnityEngine.Events.UnityEventBase));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		// Two slots are expected: the event at index 1, as with colon-call syntax, and the
		// listener at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction func = null;
		UnityEngine.Events.UnityEvent<bool> obj = (UnityEngine.Events.UnityEvent<bool>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<bool>");
		UnityEngine.Events.UnityAction<bool> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<bool>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<bool>));
		}
		else
		{
			func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The Lua function is wrapped, not called now. Each firing passes a closure to
			// LuaDelegateColletor.AddFuncDelegate that pushes param0 and calls func with one
			// argument. The top value returned by BeginPCall is passed to both PCall and EndPCall.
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
		UnityEngine.Events.UnityEvent<bool> obj = (UnityEngine.Events.UnityEvent<bool>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<bool>");
		UnityEngine.Events.UnityAction<bool> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<bool>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<bool>));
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
		UnityEngine.Events.UnityEvent<bool> obj = (UnityEngine.Events.UnityEvent<bool>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<bool>");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Invoke(arg0);
		return 0;
	}
}
