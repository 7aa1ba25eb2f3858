/*
 * Binds UIAnimationCurveBase to Lua; UIAnimationCurvePositionWrap and UIAnimationCurveScaleWrap
 * name it as their base. Field callbacks share one pattern: the object comes from stack slot 1,
 * getters push one value, setters read slot 3, and a missing object raises a Lua error. Each
 * exposed method takes the component as self, calls the C# method of the same name and pushes
 * nothing back. The onAnimationEnd setter is the one place where a Lua function becomes a C#
 * delegate.
 */
using System;
using LuaInterface;

public class UIAnimationCurveBaseWrap
{
	static Type classType = typeof(UIAnimationCurveBase);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("UpdateDo", UpdateDo),
			new LuaMethod("StartDo", StartDo),
			new LuaMethod("PlayDo", PlayDo),
			new LuaMethod("Start", Start),
			new LuaMethod("OnAnimationEnd", OnAnimationEnd),
			new LuaMethod("Update", Update),
			new LuaMethod("Play", Play),
			new LuaMethod("New", _CreateUIAnimationCurveBase),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("animCurve", get_animCurve, set_animCurve),
			new LuaField("onAnimationEnd", get_onAnimationEnd, set_onAnimationEnd),
			new LuaField("isWorking", get_isWorking, set_isWorking),
		};

		LuaScriptMgr.RegisterLib(L, "UIAnimationCurveBase", typeof(UIAnimationCurveBase), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIAnimationCurveBase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIAnimationCurveBase obj = new UIAnimationCurveBase();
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
	static int get_animCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast, so a wrong-typed value at slot 1 throws InvalidCastException
		// before the null test.
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			// The message depends on the Lua type at slot 1: a table means an unknown member;
			// anything else is treated as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animCurve on a nil value");
			}
		}

		// AnimationCurve is not a UnityEngine.Object, and it goes out through PushObject rather
		// than Push.
		LuaScriptMgr.PushObject(L, obj.animCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animCurve on a nil value");
			}
		}

		// Slot 3 is converted by GetNetObject as an AnimationCurve and cast. The curve it yields
		// replaces the stored one.
		obj.animCurve = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onAnimationEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onAnimationEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onAnimationEnd on a nil value");
			}
		}

		// Pushes whatever delegate is stored, which may be one built by the setter below.
		LuaScriptMgr.Push(L, obj.onAnimationEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onAnimationEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onAnimationEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onAnimationEnd on a nil value");
			}
		}

		// There are two ways in. A value that is not a Lua function goes through GetNetObject as a
		// UIAniCurvePositionEventDelegate, while a Lua function is wrapped in a new delegate.
		UIAniCurvePositionEventDelegate arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 3);

		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIAniCurvePositionEventDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIAniCurvePositionEventDelegate));
		}
		else
		{
			// The closure captures func0 and the state pointer L and uses both whenever the
			// delegate fires, long after this setter has returned.
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 3);
			arg0 = (float param0) =>
			{
				// When the delegate is invoked, it does not call Lua there. It hands a closure to
				// LuaDelegateColletor.AddFuncDelegate, and that closure makes the call.
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					// The call pushes the passed time as its single argument. BeginPCall, PCall
					// and EndPCall all use the top saved by BeginPCall.
					int oldTop = func0.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func0.PCall(oldTop, 1);
					func0.EndPCall(oldTop);
				});
			};
		}

		// Plain assignment: a new handler replaces any earlier one instead of being added to it.
		obj.onAnimationEnd = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isWorking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isWorking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isWorking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isWorking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isWorking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isWorking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isWorking on a nil value");
			}
		}

		// The flag is read from slot 3 with GetBoolean and set directly; no start or stop method
		// runs.
		obj.isWorking = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDo(IntPtr L)
	{
		// Only self is accepted, matching a Lua colon call with no further arguments. The same
		// check guards StartDo, PlayDo, Start, Update and Play below.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.UpdateDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.StartDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.PlayDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.Start();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		// Slot 2 is read as a number and narrowed to float before OnAnimationEnd receives it. Two
		// arguments are required: self and that number.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnAnimationEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.Play();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts make any non-Unity operand null before the comparison, so such operands
		// compare equal to each other.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
