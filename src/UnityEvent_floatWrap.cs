/*
 * Lets Lua add, remove and fire listeners on an existing UnityEvent<float> through the library
 * UnityEvent_float, which Register installs into a given Lua state. Every call expects the event
 * in slot 1 and one value in slot 2. A Lua function passed as a listener is wrapped in a
 * UnityAction<float> that forwards the float back to it; any other value must already be a C#
 * UnityAction<float>. Construction from Lua is refused by raising an error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
 using UnityEngine.Events;

public class UnityEvent_floatWrap
{
	private static Type classType = typeof(UnityEngine.Events.UnityEvent<float>);

	private class LuaListener
	{
		public UnityEngine.Events.UnityEvent<float> evt;
		public LuaFunction func;
		public UnityEngine.Events.UnityAction<float> action;
	}

	private static List<LuaListener> luaListeners = new List<LuaListener>();
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEvent_float(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<float> class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns 1 because exactly one value, the Type cached in classType, is pushed for the
		// script.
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
			new LuaMethod("New", _CreateUnityEvent_float),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] fields = new LuaField[]
		{
		};
		
		LuaScriptMgr.RegisterLib(L, "UnityEvent_float", typeof(UnityEngine.Events.UnityEvent<float>), methods, fields, typeof(UnityEngine.Events.UnityEventBase));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction func = null;
		UnityEngine.Events.UnityEvent<float> obj = (UnityEngine.Events.UnityEvent<float>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<float>");
		UnityEngine.Events.UnityAction<float> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		// Any value that is not a Lua function is treated as an existing C# UnityAction<float>,
		// and the explicit cast throws if GetNetObject yields some other kind of object.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<float>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<float>));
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
		UnityEngine.Events.UnityEvent<float> obj = (UnityEngine.Events.UnityEvent<float>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<float>");
		UnityEngine.Events.UnityAction<float> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);
		
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (UnityEngine.Events.UnityAction<float>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<float>));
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
		UnityEngine.Events.UnityEvent<float> obj = (UnityEngine.Events.UnityEvent<float>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<float>");
		// Lua numbers arrive as double and are narrowed to float, so precision beyond single
		// precision is lost; for example 0.1 becomes the nearest float, about 0.100000001.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Invoke(arg0);
		return 0;
	}
}
