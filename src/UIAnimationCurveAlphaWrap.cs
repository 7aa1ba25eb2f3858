/*
 * Binds UIAnimationCurveAlpha to Lua: four readable and writable fields, plus Update, New,
 * GetClassType and __eq. Every field callback takes the object from stack slot 1. Getters push one
 * value and return 1; setters read the new value from slot 3 and return 0. When slot 1 gives no
 * object, the callbacks raise a Lua error whose text depends on whether slot 1 is a table. The
 * class is registered with GSEMonoBehaviour as its base, not with UIAnimationCurveBase.
 */
using System;
using LuaInterface;

public class UIAnimationCurveAlphaWrap
{
	static Type classType = typeof(UIAnimationCurveAlpha);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Update", Update),
			new LuaMethod("New", _CreateUIAnimationCurveAlpha),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("startAlpha", get_startAlpha, set_startAlpha),
			new LuaField("endAlpha", get_endAlpha, set_endAlpha),
			new LuaField("animCurve", get_animCurve, set_animCurve),
			new LuaField("isWorking", get_isWorking, set_isWorking),
		};

		LuaScriptMgr.RegisterLib(L, "UIAnimationCurveAlpha", typeof(UIAnimationCurveAlpha), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIAnimationCurveAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIAnimationCurveAlpha obj = new UIAnimationCurveAlpha();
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
	static int get_startAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a plain cast, so a value of another type at slot 1 throws InvalidCastException
		// instead of reaching the null check.
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table at slot 1 is reported as lacking this member. Any other value, nil included,
			// gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startAlpha on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.startAlpha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startAlpha on a nil value");
			}
		}

		// The value is read from slot 3 and cast to double before it is stored.
		obj.startAlpha = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endAlpha on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endAlpha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endAlpha on a nil value");
			}
		}

		// Neither alpha setter clamps its value or checks it against the other; whatever number
		// slot 3 holds is stored.
		obj.endAlpha = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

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

		// The curve goes out through PushObject, since AnimationCurve is a plain reference object,
		// while the numbers and the flag go through Push.
		LuaScriptMgr.PushObject(L, obj.animCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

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

		// GetNetObject is asked for an AnimationCurve at slot 3. The result is cast to that type
		// and replaces the current curve.
		obj.animCurve = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isWorking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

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
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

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

		// GetBoolean reads slot 3. Writing isWorking from Lua changes the flag directly, without
		// calling any method of the component.
		obj.isWorking = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// Only self is accepted, as in a Lua colon call with no further arguments. The component
		// comes from GetUnityObjectSelf, and its Update runs once for this call.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveAlpha");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Operands that are not UnityEngine.Object become null through as, so two such values
		// compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
