/*
 * Binds LuaDragEventHandler, whose registered base is GSEMonoBehaviour, into Lua with three drag
 * entry points, three matching delegate fields, a constructor, a class-type getter and an __eq
 * metamethod. The OnBeginDrag, OnDrag and OnEndDrag wrappers read a PointerEventData from slot 2
 * and call the instance method of the same name on the object in slot 1. Each field setter accepts
 * either a .NET FuncDelegate or a Lua function. A Lua function is wrapped so that every event
 * hands a deferred call to LuaDelegateColletor, which then passes the event data to Lua. The three
 * getter and setter pairs are identical apart from the field they touch.
 */
using System;
using LuaInterface;

public class LuaDragEventHandlerWrap
{
	static Type classType = typeof(LuaDragEventHandler);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("New", _CreateLuaDragEventHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onDrag", get_onDrag, set_onDrag),
			new LuaField("onBeginDrag", get_onBeginDrag, set_onBeginDrag),
			new LuaField("onEndDrag", get_onEndDrag, set_onEndDrag),
		};

		// The last type passed here is GSEMonoBehaviour, where the animation wrapper passes
		// UnityEngine.MonoBehaviour.
		LuaScriptMgr.RegisterLib(L, "LuaDragEventHandler", typeof(LuaDragEventHandler), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaDragEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaDragEventHandler obj = new LuaDragEventHandler();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		// luaL_error does not return, so a null self stops here: a table in slot 1 reports an
		// unknown member, and any other value reports a nil index.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDrag on a nil value");
			}
		}

		// Assignment from Lua puts the new value in slot 3; a non-function there is cast from
		// GetNetObject to FuncDelegate.
		FuncDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			// The wrapper keeps L and func0 from this assignment. On each event it hands
			// AddFuncDelegate an action that pushes the BaseEventData with PushObject and calls
			// func0 with that one argument, passing BeginPCall's oldTop to both PCall and
			// EndPCall.
			arg0 = (UnityEngine.EventSystems.BaseEventData param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func0.PCall(oldTop, 1);
					func0.EndPCall(oldTop);
				});
			};
		}

		obj.onDrag = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onBeginDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onBeginDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onBeginDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onBeginDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onBeginDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onBeginDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onBeginDrag on a nil value");
			}
		}

		// Same conversion as set_onDrag: a Lua function becomes a FuncDelegate wrapper, and
		// anything else is cast from the .NET object in slot 3.
		FuncDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			arg0 = (UnityEngine.EventSystems.BaseEventData param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func0.PCall(oldTop, 1);
					func0.EndPCall(oldTop);
				});
			};
		}

		obj.onBeginDrag = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEndDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onEndDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEndDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndDrag on a nil value");
			}
		}

		// Same conversion as the other two setters; the only difference is that the result lands
		// in onEndDrag.
		FuncDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			arg0 = (UnityEngine.EventSystems.BaseEventData param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func0.PCall(oldTop, 1);
					func0.EndPCall(oldTop);
				});
			};
		}

		obj.onEndDrag = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf checks slot 1 against the name LuaDragEventHandler; the event data is
		// then cast from slot 2 to PointerEventData before OnDrag runs.
		LuaDragEventHandler obj = (LuaDragEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaDragEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same slot layout as OnDrag: self in slot 1, PointerEventData in slot 2, and nothing
		// returned to Lua.
		LuaDragEventHandler obj = (LuaDragEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaDragEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Completes the trio with the same layout; returning 0 leaves the Lua caller with no
		// results.
		LuaDragEventHandler obj = (LuaDragEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaDragEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands pass through as UnityEngine.Object, so non-Unity values become null, and
		// Unity's overloaded == decides the result, which is pushed back as a Lua boolean.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
