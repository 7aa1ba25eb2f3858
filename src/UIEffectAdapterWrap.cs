/*
 * Exposes UIEffectAdapter to Lua: two integer fields through getter/setter pairs, and two
 * particle-size methods that each take a float and a boolean. Methods and accessors take the
 * component at stack slot 1. Setters truncate the incoming Lua number to int, so the fields hold
 * whole values only.
 */
using System;
using LuaInterface;

public class UIEffectAdapterWrap
{
	static Type classType = typeof(UIEffectAdapter);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ApplyAdjustParticleSize", ApplyAdjustParticleSize),
			new LuaMethod("DynamicScaleParticleSize", DynamicScaleParticleSize),
			new LuaMethod("New", _CreateUIEffectAdapter),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("designRatioW", get_designRatioW, set_designRatioW),
			new LuaField("designRatioH", get_designRatioH, set_designRatioH),
		};

		// The library is registered with GSEMonoBehaviour as the base type.
		LuaScriptMgr.RegisterLib(L, "UIEffectAdapter", typeof(UIEffectAdapter), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIEffectAdapter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIEffectAdapter obj = new UIEffectAdapter();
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
	static int get_designRatioW(IntPtr L)
	{
		// The slot-1 value is cast directly. A null target falls into the error branch, and a
		// non-null object of another class makes the cast throw.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		// A table at slot 1 is reported as an unknown member; any other type is reported as
		// indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioW");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioW on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.designRatioW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_designRatioW(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioW");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioW on a nil value");
			}
		}

		// (int) truncates toward zero, so assigning 16.9 from Lua stores 16, and get_designRatioW
		// then returns 16.
		obj.designRatioW = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_designRatioH(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioH");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioH on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.designRatioH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_designRatioH(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioH");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioH on a nil value");
			}
		}

		// Truncated like designRatioW, so -1.5 is stored as -1.
		obj.designRatioH = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplyAdjustParticleSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIEffectAdapter obj = (UIEffectAdapter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEffectAdapter");
		// Slot 2 is narrowed from a Lua double to float, and slot 3 is read as a boolean before
		// both are passed on.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ApplyAdjustParticleSize(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DynamicScaleParticleSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIEffectAdapter obj = (UIEffectAdapter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEffectAdapter");
		// Same argument layout as ApplyAdjustParticleSize: a float at slot 2 and a boolean at slot
		// 3.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.DynamicScaleParticleSize(arg0, arg1);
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
