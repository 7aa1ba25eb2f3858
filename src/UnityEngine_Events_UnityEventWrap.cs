/*
 * Lets Lua create and invoke a UnityEvent and add or remove listeners given either a UnityAction
 * or a Lua function. A Lua function is wrapped in a UnityAction which, when the event fires, hands
 * a closure to LuaDelegateColletor instead of calling the function directly. AddListener records
 * each wrapper in luaListeners and RemoveListener looks it up there, because the event only
 * removes the exact delegate instance it was given.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class UnityEngine_Events_UnityEventWrap
{
	static Type classType = typeof(UnityEngine.Events.UnityEvent);

	class LuaListener
	{
		public UnityEngine.Events.UnityEvent evt;
		public LuaFunction func;
		public UnityEngine.Events.UnityAction action;
	}

	/// <summary>
	/// Shared by every UnityEvent. It holds one entry per AddListener call made with a Lua
	/// function, kept until a RemoveListener call for the same event and function takes it out.
	/// </summary>
	static List<LuaListener> luaListeners = new List<LuaListener>();

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
			new LuaMethod("New", _CreateUnityEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Events.UnityEvent", typeof(UnityEngine.Events.UnityEvent), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Events.UnityEvent obj = new UnityEngine.Events.UnityEvent();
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
	static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction func0 = null;
		UnityEngine.Events.UnityEvent obj = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEvent");
		UnityEngine.Events.UnityAction arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 2);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Events.UnityAction)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction));
		}
		else
		{
			func0 = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				// The closure calls func0 with no arguments and no results, and restores the Lua
				// stack top afterwards.
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					func0.PCall(oldTop, 0);
					func0.EndPCall(oldTop);
				});
			};
		}

		obj.AddListener(arg0);

		if (func0 != null)
		{
			LuaListener entry = new LuaListener();
			entry.evt = obj;
			entry.func = func0;
			entry.action = arg0;
			luaListeners.Add(entry);
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction func0 = null;
		UnityEngine.Events.UnityEvent obj = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEvent");
		UnityEngine.Events.UnityAction arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 2);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Events.UnityAction)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction));
		}
		else
		{
			func0 = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					func0.PCall(oldTop, 0);
					func0.EndPCall(oldTop);
				});
			};
		}

		if (func0 != null)
		{
			for (int i = 0; i < luaListeners.Count; i++)
			{
				LuaListener entry = luaListeners[i];

				// A match needs the same event instance and an equal function. The first match
				// supplies the registered wrapper and only that entry is removed, so a function
				// added twice needs two removals.
				if (ReferenceEquals(entry.evt, obj) && entry.func.Equals(func0))
				{
					arg0 = entry.action;
					luaListeners.RemoveAt(i);
					break;
				}
			}
		}

		// If no entry matched, arg0 is still the new wrapper built above. That wrapper was never
		// added, so the event keeps all of its listeners.
		obj.RemoveListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Events.UnityEvent obj = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEvent");
		obj.Invoke();
		return 0;
	}
}
