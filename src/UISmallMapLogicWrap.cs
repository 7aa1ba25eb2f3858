/*
 * Exposes UISmallMapLogic components to Lua as "UISmallMapLogic", with GSEMonoBehaviour named as
 * the base type and no fields. Each wrapper checks the argument count including the component,
 * reads the component with GetUnityObjectSelf, converts the other slots in parameter order and
 * calls the component. A result is pushed only by InitBaseSpaceInfo, which returns a float, and by
 * GetTransformByNetID, which returns a Transform. Integer arguments such as item identifiers come
 * from Lua numbers by truncation, so 7.9 arrives as 7.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class UISmallMapLogicWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPrefabPath", SetPrefabPath),
			new LuaMethod("InitBaseSpaceInfo", InitBaseSpaceInfo),
			new LuaMethod("AddMapItem", AddMapItem),
			new LuaMethod("AppearMapItem", AppearMapItem),
			new LuaMethod("DeleteMapItem", DeleteMapItem),
			new LuaMethod("ChangeUnitMapItemByTeamIdx", ChangeUnitMapItemByTeamIdx),
			new LuaMethod("GetTransformByNetID", GetTransformByNetID),
			new LuaMethod("Release", Release),
			new LuaMethod("New", _CreateUISmallMapLogic),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};

		// The field array is empty, so Lua reaches this component only through the methods above.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UISmallMapLogic", typeof(UISmallMapLogic), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUISmallMapLogic(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UISmallMapLogic class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPrefabPath(IntPtr L)
	{
		// There are four slots: the component, a boolean, a number truncated to int and a string,
		// in SetPrefabPath's parameter order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.SetPrefabPath(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBaseSpaceInfo(IntPtr L)
	{
		// There are six slots: the component, three Vector3 values read by GetVector3, and two
		// numbers narrowed to float.
		LuaScriptMgr.CheckArgsCount(L, 6);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		// The float result is pushed back, so this wrapper returns 1 while the void wrappers
		// return 0.
		float o = obj.InitBaseSpaceInfo(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMapItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is read with GetUnityObject, which is given the GameObject type, before the cast.
		GameObject arg1 = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.AddMapItem(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AppearMapItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.AppearMapItem(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteMapItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DeleteMapItem(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeUnitMapItemByTeamIdx(IntPtr L)
	{
		// Both integer arguments are truncated from Lua numbers, e.g. 2.0 and 1.0 arrive as 2 and
		// 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ChangeUnitMapItemByTeamIdx(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTransformByNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The returned Transform is pushed as the single Lua result.
		Transform o = obj.GetTransformByNetID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		// Release takes one boolean besides the component, so two arguments are expected.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISmallMapLogic obj = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Release(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object equality: a destroyed component equals null, and two
		// non-Unity values both become null and compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static Type classType = typeof(UISmallMapLogic);
}
