/*
 * Binds LuaAnimationEventHandler, a MonoBehaviour, into Lua with a constructor, a class-type
 * getter, an __eq metamethod, a direct OnTrigger call and a read-write onTrigger field. When
 * onTrigger is set from a Lua function, that function is wrapped in an AnEventDelegate. The
 * delegate forwards its float argument to Lua through LuaDelegateColletor rather than calling Lua
 * directly inside the delegate.
 */
using System;
using LuaInterface;

public class LuaAnimationEventHandlerWrap
{
	static Type classType = typeof(LuaAnimationEventHandler);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnTrigger", OnTrigger),
			new LuaMethod("New", _CreateLuaAnimationEventHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onTrigger", get_onTrigger, set_onTrigger),
		};

		LuaScriptMgr.RegisterLib(L, "LuaAnimationEventHandler", typeof(LuaAnimationEventHandler), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaAnimationEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaAnimationEventHandler obj = new LuaAnimationEventHandler();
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
	static int get_onTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaAnimationEventHandler obj = (LuaAnimationEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTrigger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaAnimationEventHandler obj = (LuaAnimationEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTrigger on a nil value");
			}
		}

		// Slot 3 holds the assigned value; anything other than a Lua function is taken as an
		// existing .NET AnEventDelegate via GetNetObject.
		AnEventDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (AnEventDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(AnEventDelegate));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			// The closure captures L and func0 from this setter call. Each trigger passes an
			// action to LuaDelegateColletor.AddFuncDelegate; that action pushes the float and
			// calls func0 with one argument, between a BeginPCall and an EndPCall that both use
			// the saved oldTop.
			arg0 = (float param0) =>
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

		obj.onTrigger = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTrigger(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Self comes from slot 1, checked against the class name, and the float from slot 2; a Lua
		// number such as 0.5 is narrowed from double to float.
		LuaAnimationEventHandler obj = (LuaAnimationEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaAnimationEventHandler");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnTrigger(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any non-Unity value into null, and UnityEngine.Object's own == is
		// used, so two such values compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
