/*
 * Bridges UICollider2DEvent and Lua in both directions. Lua can call the component's three trigger
 * methods with a Collider2D, and it can assign functions to the matching three callback fields.
 * When a Lua function is assigned, the setter wraps it in a FuncBehaviourDelegate. Invoking that
 * delegate does not call Lua at once; it hands a closure to LuaDelegateColletor.AddFuncDelegate.
 * That closure later pushes the collider and runs the Lua function. Getters push whatever delegate
 * is stored, and the Lua state pointer from the setter call is captured and reused inside the
 * closures.
 */
using System;
using LuaInterface;

public class UICollider2DEventWrap
{
	static Type classType = typeof(UICollider2DEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnTriggerStay2D", OnTriggerStay2D),
			new LuaMethod("OnTriggerEnter2D", OnTriggerEnter2D),
			new LuaMethod("OnTriggerExit2D", OnTriggerExit2D),
			new LuaMethod("New", _CreateUICollider2DEvent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onTriggerStay2D", get_onTriggerStay2D, set_onTriggerStay2D),
			new LuaField("onTriggerEnter2D", get_onTriggerEnter2D, set_onTriggerEnter2D),
			new LuaField("onTriggerExit2D", get_onTriggerExit2D, set_onTriggerExit2D),
		};

		LuaScriptMgr.RegisterLib(L, "UICollider2DEvent", typeof(UICollider2DEvent), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUICollider2DEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UICollider2DEvent obj = new UICollider2DEvent();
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
	static int get_onTriggerStay2D(IntPtr L)
	{
		// The slot-1 object is cast directly, so a non-null object of another class throws
		// InvalidCastException here.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		// With no target, a table at slot 1 gives an unknown-member error and any other type gives
		// an index-on-nil error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerStay2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerStay2D on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onTriggerStay2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerStay2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerStay2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerStay2D on a nil value");
			}
		}

		// Slot 3 holds the new value. Anything that is not a Lua function is fetched as a .NET
		// object of the delegate type, so a delegate obtained from the getter can be assigned
		// back.
		FuncBehaviourDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncBehaviourDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncBehaviourDelegate));
		}
		else
		{
			// A Lua function is held as a LuaFunction reference. The wrapper captures func0 and L,
			// so every later call runs against the state of this setter call.
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			arg0 = (UnityEngine.Collider2D param0) =>
			{
				// Invoking the delegate only queues this closure. The Lua function runs when
				// LuaDelegateColletor processes its queued delegates, and param0 is captured so
				// the collider is still available then.
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					// BeginPCall returns the stack top before the call. The collider is pushed as
					// the single argument and PCall runs the function. oldTop is then given to
					// EndPCall so the stack can return to its earlier height.
					int oldTop = func0.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func0.PCall(oldTop, 1);
					func0.EndPCall(oldTop);
				});
			};
		}

		obj.onTriggerStay2D = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerEnter2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerEnter2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerEnter2D on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onTriggerEnter2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerEnter2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerEnter2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerEnter2D on a nil value");
			}
		}

		// Same handling as onTriggerStay2D: a non-function value is taken as a delegate object,
		// and a Lua function is wrapped so each trigger queues a call with the collider.
		FuncBehaviourDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncBehaviourDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncBehaviourDelegate));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			arg0 = (UnityEngine.Collider2D param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func0.PCall(oldTop, 1);
					func0.EndPCall(oldTop);
				});
			};
		}

		obj.onTriggerEnter2D = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerExit2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerExit2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerExit2D on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onTriggerExit2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerExit2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerExit2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerExit2D on a nil value");
			}
		}

		// Same wrapping as the other two trigger setters, applied to onTriggerExit2D.
		FuncBehaviourDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncBehaviourDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncBehaviourDelegate));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			arg0 = (UnityEngine.Collider2D param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func0.PCall(oldTop, 1);
					func0.EndPCall(oldTop);
				});
			};
		}

		obj.onTriggerExit2D = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerStay2D(IntPtr L)
	{
		// Lets a script call the component's OnTriggerStay2D itself, with a Collider2D it supplies
		// at slot 2 and the component at slot 1.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UICollider2DEvent obj = (UICollider2DEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICollider2DEvent");
		UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Collider2D));
		obj.OnTriggerStay2D(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerEnter2D(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UICollider2DEvent obj = (UICollider2DEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICollider2DEvent");
		UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Collider2D));
		obj.OnTriggerEnter2D(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerExit2D(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UICollider2DEvent obj = (UICollider2DEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICollider2DEvent");
		UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Collider2D));
		obj.OnTriggerExit2D(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// as yields null for non-UnityEngine.Object values, and Unity's == treats destroyed
		// objects as null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
