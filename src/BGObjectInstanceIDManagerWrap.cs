/*
 * Exposes the BGObjectInstanceIDManager class to Lua scripts through LuaInterface. Register builds
 * a table that maps Lua names to static callbacks and registers it as a library with no fields and
 * object as its base type. Each callback follows the same pattern: it checks the Lua argument
 * count, reads self from stack index 1 and any other arguments from the following indices, and
 * calls the matching manager method. It then pushes any result and returns how many values it left
 * on the Lua stack. Register must run on a Lua state before scripts there can reach any of these
 * names.
 */
using System;
using LuaInterface;

public class BGObjectInstanceIDManagerWrap
{
	/// <summary>
	/// Cached type object that GetClassType hands back to Lua, so every call to it pushes the same
	/// Type.
	/// </summary>
	private static Type classType = typeof(BGObjectInstanceIDManager);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua code calls; "New" is the only entry whose Lua
		// name differs from its callback's name, mapping to _CreateBGObjectInstanceIDManager.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("AddObject", AddObject),
			new LuaMethod("AddCompCache", AddCompCache),
			new LuaMethod("AddNetIDObjIDMap", AddNetIDObjIDMap),
			new LuaMethod("RemoveObject", RemoveObject),
			new LuaMethod("GetObjectByInstanceID", GetObjectByInstanceID),
			new LuaMethod("GetInstIDByNetID", GetInstIDByNetID),
			new LuaMethod("GetCompCacheByNetID", GetCompCacheByNetID),
			new LuaMethod("GetCompCacheBy", GetCompCacheBy),
			new LuaMethod("ClearObjs", ClearObjs),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnLateUpdate", OnLateUpdate),
			new LuaMethod("New", _CreateBGObjectInstanceIDManager),
			new LuaMethod("GetClassType", GetClassType)
		};
		// The empty array means no fields or properties of the manager are readable or writable
		// from Lua, only the methods above.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "BGObjectInstanceIDManager", typeof(BGObjectInstanceIDManager), reg, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGObjectInstanceIDManager(IntPtr L)
	{
		// Lua's "New" accepts no arguments, so any call with one or more values on the stack falls
		// through to the error branch.
		int num = LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			BGObjectInstanceIDManager obj = new BGObjectInstanceIDManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error for the calling script; the return 0 after it only
		// satisfies the C# signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectInstanceIDManager.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		// GetInstance is static on the Lua side, so it takes no self argument and requires exactly
		// zero stack values.
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGObjectInstanceIDManager instance = BGObjectInstanceIDManager.GetInstance();
		LuaScriptMgr.PushObject(L, instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddObject(IntPtr L)
	{
		// The count of 2 includes self at index 1, so Lua must call this with colon syntax, as in
		// mgr:AddObject(go).
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bGObjectInstanceIDManager.AddObject(obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddCompCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		// The cache is read as a Unity object, so it must be a live BGCUCompCache instance and not
		// a plain Lua table.
		BGCUCompCache obj2 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 3, typeof(BGCUCompCache));
		bGObjectInstanceIDManager.AddCompCache(obj, obj2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddNetIDObjIDMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 12.7 becomes 12 and
		// -3.9 becomes -3.
		int intPtr = (int)LuaScriptMgr.GetNumber(L, 3);
		bGObjectInstanceIDManager.AddNetIDObjIDMap(obj, intPtr);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		// Unlike AddObject, this accepts any UnityEngine.Object, such as a component, not only a
		// GameObject.
		UnityEngine.Object obj = LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
		bGObjectInstanceIDManager.RemoveObject(obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObjectByInstanceID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		int intPtr = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.GameObject obj = bGObjectInstanceIDManager.GetObjectByInstanceID(intPtr);
		// Push converts a null result into Lua nil, so an unknown ID can be tested with a nil
		// check in the script.
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstIDByNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		int intPtr = (int)LuaScriptMgr.GetNumber(L, 2);
		int instIDByNetID = bGObjectInstanceIDManager.GetInstIDByNetID(intPtr);
		LuaScriptMgr.Push(L, instIDByNetID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCompCacheByNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		int intPtr = (int)LuaScriptMgr.GetNumber(L, 2);
		BGCUCompCache compCacheByNetID = bGObjectInstanceIDManager.GetCompCacheByNetID(intPtr);
		LuaScriptMgr.Push(L, compCacheByNetID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCompCacheBy(IntPtr L)
	{
		// This single Lua name dispatches to three C# overloads by checking the type of the
		// argument after self. The first match wins, in the order GameObject, Transform, int. A
		// Transform argument therefore reaches the second branch only after failing the GameObject
		// check.
		int num = LuaDLL.lua_gettop(L);
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGObjectInstanceIDManager), typeof(UnityEngine.GameObject)))
		{
			BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
			// GetLuaObject is used without a further type check because CheckTypes has already
			// confirmed the argument's type.
			UnityEngine.GameObject g = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 2);
			BGCUCompCache obj = bGObjectInstanceIDManager.GetCompCacheBy(g);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGObjectInstanceIDManager), typeof(UnityEngine.Transform)))
		{
			BGObjectInstanceIDManager bGObjectInstanceIDManager2 = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
			UnityEngine.Transform tf = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			BGCUCompCache compCacheBy = bGObjectInstanceIDManager2.GetCompCacheBy(tf);
			LuaScriptMgr.Push(L, compCacheBy);
			return 1;
		}
		// A Lua number passed here takes this branch. For example, mgr:GetCompCacheBy(42) reaches
		// GetCompCacheBy(int) with 42.
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGObjectInstanceIDManager), typeof(int)))
		{
			BGObjectInstanceIDManager bGObjectInstanceIDManager3 = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
			// As with GetNumber elsewhere, the double is truncated to an int before lookup.
			int instanceID = (int)LuaDLL.lua_tonumber(L, 2);
			BGCUCompCache compCacheBy2 = bGObjectInstanceIDManager3.GetCompCacheBy(instanceID);
			LuaScriptMgr.Push(L, compCacheBy2);
			return 1;
		}
		// A wrong argument count, or a value of any type not covered above such as a string, ends
		// here with a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectInstanceIDManager.GetCompCacheBy");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearObjs(IntPtr L)
	{
		// These no-argument instance methods still need exactly one stack value, the manager
		// itself, and return 0 because they push nothing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		bGObjectInstanceIDManager.ClearObjs();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		bGObjectInstanceIDManager.OnGameRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		// OnUpdate and OnLateUpdate follow the same self-only pattern, so Lua calls them as
		// mgr:OnUpdate() and mgr:OnLateUpdate().
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		bGObjectInstanceIDManager.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLateUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager bGObjectInstanceIDManager = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		bGObjectInstanceIDManager.OnLateUpdate();
		return 0;
	}
}
