/*
 * Binds UIBattleFlyFontMgr for Lua scripts through a method table and a field table of
 * getter/setter pairs. Method callbacks check the argument count, take the component from stack
 * slot 1, convert the remaining slots to C# types in order, and call through. Field accessors find
 * the target object at slot 1, and setters take the new value from slot 3. Getters and the
 * constructor return 1 because they leave one value on the Lua stack; setters and void methods
 * return 0.
 */
using System;
using LuaInterface;

public class UIBattleFlyFontMgrWrap
{
	static Type classType = typeof(UIBattleFlyFontMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddFontSprite", AddFontSprite),
			new LuaMethod("Create", Create),
			new LuaMethod("NotifyDead", NotifyDead),
			new LuaMethod("Release", Release),
			new LuaMethod("New", _CreateUIBattleFlyFontMgr),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("StrFlyFontPath", get_StrFlyFontPath, set_StrFlyFontPath),
			new LuaField("StrTemplateFlyFont", get_StrTemplateFlyFont, set_StrTemplateFlyFont),
			new LuaField("mDesignResolution", get_mDesignResolution, set_mDesignResolution),
		};

		// GSEMonoBehaviour is passed as the base type. Each LuaField entry pairs a getter and a
		// setter under one member name.
		LuaScriptMgr.RegisterLib(L, "UIBattleFlyFontMgr", typeof(UIBattleFlyFontMgr), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIBattleFlyFontMgr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIBattleFlyFontMgr obj = new UIBattleFlyFontMgr();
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
	static int get_StrFlyFontPath(IntPtr L)
	{
		// Accessors skip CheckArgsCount and cast the slot-1 object directly. A non-null object of
		// another class would therefore make this explicit cast throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)o;

		// A null target raises one of two Lua errors. A table at slot 1 is reported as an unknown
		// member, and any other type is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StrFlyFontPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StrFlyFontPath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StrFlyFontPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StrFlyFontPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StrFlyFontPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StrFlyFontPath on a nil value");
			}
		}

		// The new value is taken from slot 3; slot 2 is not read by the setter.
		obj.StrFlyFontPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StrTemplateFlyFont(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StrTemplateFlyFont");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StrTemplateFlyFont on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StrTemplateFlyFont);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StrTemplateFlyFont(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StrTemplateFlyFont");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StrTemplateFlyFont on a nil value");
			}
		}

		obj.StrTemplateFlyFont = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mDesignResolution(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDesignResolution");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDesignResolution on a nil value");
			}
		}

		// The Vector2 is pushed through the Push overload, and set_mDesignResolution reads it back
		// with GetVector2 from slot 3.
		LuaScriptMgr.Push(L, obj.mDesignResolution);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mDesignResolution(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDesignResolution");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDesignResolution on a nil value");
			}
		}

		obj.mDesignResolution = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFontSprite(IntPtr L)
	{
		// Three values are expected: the component, a number truncated to int, and a Sprite
		// requested from slot 3 by type.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleFlyFontMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Sprite arg1 = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Sprite));
		obj.AddFontSprite(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		// Seven stack values supply six parameters. Three are truncated to int, two are narrowed
		// to float, and one is a Transform. For example, 3.7 at slot 2 arrives as 3.
		LuaScriptMgr.CheckArgsCount(L, 7);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleFlyFontMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		obj.Create(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyDead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleFlyFontMgr");
		// The Lua number is truncated to int before NotifyDead receives it, so 5.99 is passed as
		// 5.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.NotifyDead(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIBattleFlyFontMgr obj = (UIBattleFlyFontMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleFlyFontMgr");
		obj.Release();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// A non-UnityEngine.Object value becomes null through as, and a destroyed object also
		// compares equal to null under Unity's ==.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
