/*
 * Exposes UIShowWordTips components to Lua under the name "UIShowWordTips", with GSEMonoBehaviour
 * named as the base type. Each method callback checks the argument count, fetches the component
 * from slot 1 with GetUnityObjectSelf, converts the remaining slots and forwards them to the
 * component method of the same name. The UIWordTipsID field gets its own getter and setter with
 * the same null-object errors as other wrappers. The pointer callbacks accept a PointerEventData
 * object from Lua and pass it to the component's handler.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIShowWordTipsWrap
{
	public static void Register(IntPtr L)
	{
		// The pointer entries let Lua call the component's enter, exit and down handlers directly,
		// next to ShowTips and HideTips.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetUIWordTipsID", SetUIWordTipsID),
			new LuaMethod("SetUIWordTipsContent", SetUIWordTipsContent),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("ShowTips", ShowTips),
			new LuaMethod("HideTips", HideTips),
			new LuaMethod("New", _CreateUIShowWordTips),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("UIWordTipsID", get_UIWordTipsID, set_UIWordTipsID),
		};

		LuaScriptMgr.RegisterLib(L, "UIShowWordTips", typeof(UIShowWordTips), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIShowWordTips(IntPtr L)
	{
		// New always raises this error, so instances reach Lua only as existing components.
		LuaDLL.luaL_error(L, "UIShowWordTips class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIWordTipsID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShowWordTips obj = (UIShowWordTips)o;

		// If slot 1 is a table, the error names an unknown member; for any other value it reports
		// indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UIWordTipsID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UIWordTipsID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UIWordTipsID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UIWordTipsID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShowWordTips obj = (UIShowWordTips)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UIWordTipsID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UIWordTipsID on a nil value");
			}
		}

		// The (int) cast truncates toward zero, so 4.9 becomes 4 and -1.5 becomes -1.
		obj.UIWordTipsID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUIWordTipsID(IntPtr L)
	{
		// The count includes the component itself, so obj:SetUIWordTipsID(id) in Lua supplies 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips obj = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		// The number goes through the same truncating int cast as the field setter.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetUIWordTipsID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUIWordTipsContent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips obj = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		// The text for the tip is read as a Lua string from slot 2.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetUIWordTipsContent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips obj = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		PointerEventData arg0 = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		obj.OnPointerEnter(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips obj = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		PointerEventData arg0 = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		obj.OnPointerExit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips obj = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		PointerEventData arg0 = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowTips(IntPtr L)
	{
		// ShowTips and HideTips take nothing beyond the component, so the expected count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIShowWordTips obj = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		obj.ShowTips();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIShowWordTips obj = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		obj.HideTips();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded equality. Non-Unity operands become null through `as` and
		// so compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static Type classType = typeof(UIShowWordTips);
}
