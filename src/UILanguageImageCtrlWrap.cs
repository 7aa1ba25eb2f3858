/*
 * Exposes UILanguageImageCtrl to Lua. Its imageList field is reachable through a getter/setter
 * pair, and SetImageList takes an array of strings. Accessors find the component at slot 1, and
 * the setter reads the new list from slot 3.
 */
using System;
using LuaInterface;

public class UILanguageImageCtrlWrap
{
	static Type classType = typeof(UILanguageImageCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetImageList", SetImageList),
			new LuaMethod("New", _CreateUILanguageImageCtrl),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("imageList", get_imageList, set_imageList),
		};

		// The library is registered with GSEMonoBehaviour as the base type and one field entry.
		LuaScriptMgr.RegisterLib(L, "UILanguageImageCtrl", typeof(UILanguageImageCtrl), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUILanguageImageCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UILanguageImageCtrl obj = new UILanguageImageCtrl();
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
	static int get_imageList(IntPtr L)
	{
		// The slot-1 object is cast directly. A null target reaches the error branch, and a
		// non-null object of another class throws InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UILanguageImageCtrl obj = (UILanguageImageCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name imageList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index imageList on a nil value");
			}
		}

		// The List<Sprite> is pushed with PushObject rather than a typed Push overload.
		LuaScriptMgr.PushObject(L, obj.imageList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_imageList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UILanguageImageCtrl obj = (UILanguageImageCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name imageList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index imageList on a nil value");
			}
		}

		// Slot 3 must hold a .NET List<Sprite>. The explicit cast throws InvalidCastException if
		// GetNetObject returns an object of another type.
		obj.imageList = (System.Collections.Generic.List<UnityEngine.Sprite>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Sprite>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UILanguageImageCtrl obj = (UILanguageImageCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILanguageImageCtrl");
		// GetArrayString builds the string array from slot 2, and the array is passed to
		// SetImageList as is.
		string[] arg0 = LuaScriptMgr.GetArrayString(L, 2);
		obj.SetImageList(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// as maps non-UnityEngine.Object values to null, and destroyed objects compare equal to
		// null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
