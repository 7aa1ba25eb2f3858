/*
 * Registers a Lua library for the dropdown event type with two entries: New builds an event only
 * when called with no arguments, and GetClassType returns the event's Type. Register must run
 * before scripts can call either.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Dropdown_DropdownEventWrap {
	private static LuaCSFunction cachedCreateFunction=null;
	private static LuaCSFunction cachedClassTypeFunction=null;
	public UnityEngine_UI_Dropdown_DropdownEventWrap() {
	}
	public static void Register(IntPtr L) {
		LuaMethod[] methods=new LuaMethod[]{
	new LuaMethod("New", _CreateUnityEngine_UI_Dropdown_DropdownEvent),

	new LuaMethod("GetClassType", GetClassType)
	};
		LuaField[] fields=new LuaField[]{
	};
		// Passes UnityEvent<int> as the base type; the fields array is empty.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Dropdown.DropdownEvent", typeof(UnityEngine.UI.Dropdown.DropdownEvent), methods,fields, typeof(UnityEngine.Events.UnityEvent<System.Int32>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_Dropdown_DropdownEvent(IntPtr L) {
		int argCount= LuaDLL.lua_gettop_32(L);
		// Any arguments, for example New(5), skip construction and raise a Lua error.
		if( argCount==0 )
		{
			UnityEngine.UI.Dropdown.DropdownEvent  dropdownEvent = new UnityEngine.UI.Dropdown.DropdownEvent();
			LuaScriptMgr.PushObject(L,dropdownEvent);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.UI.Dropdown.DropdownEvent.New");
		return 0;
	}
	static Type classType= typeof(UnityEngine.UI.Dropdown.DropdownEvent);	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes the Type cached in the static field and returns one result.
		LuaScriptMgr.Push(L,classType);
		return 1;
	}
	
}
