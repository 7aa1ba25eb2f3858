/*
 * Lets Lua create UIBattleMainModelLogic, read its Type, and compare instances. Scripts can also
 * call InitModel and PlayAnim on it. Each of those two takes the component at stack slot 1 and one
 * string at slot 2.
 */
using System;
using LuaInterface;

public class UIBattleMainModelLogicWrap
{
	static Type classType = typeof(UIBattleMainModelLogic);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitModel", InitModel),
			new LuaMethod("PlayAnim", PlayAnim),
			new LuaMethod("New", _CreateUIBattleMainModelLogic),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The library is registered with GSEMonoBehaviour as base and an empty field table, so
		// scripts reach the component through the methods listed in regs.
		LuaScriptMgr.RegisterLib(L, "UIBattleMainModelLogic", typeof(UIBattleMainModelLogic), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIBattleMainModelLogic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIBattleMainModelLogic obj = new UIBattleMainModelLogic();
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
	static int InitModel(IntPtr L)
	{
		// The argument check expects two values, the component and the string, before anything is
		// read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIBattleMainModelLogic obj = (UIBattleMainModelLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleMainModelLogic");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.InitModel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIBattleMainModelLogic obj = (UIBattleMainModelLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleMainModelLogic");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlayAnim(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// as turns any non-UnityEngine.Object into null, and Unity's == treats destroyed objects
		// as null too.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
