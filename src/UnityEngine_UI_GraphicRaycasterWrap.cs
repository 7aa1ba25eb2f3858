/*
 * Exposes Unity's GraphicRaycaster to Lua through Register: a constructor, a type accessor, an
 * equality metamethod, the Raycast method and three read-only fields. Getters resolve the
 * raycaster from stack slot 1 and raise a Lua error naming the field when none is found. Each
 * callback returns the number of values it pushed.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GraphicRaycasterWrap
{
	static Type classType = typeof(UnityEngine.UI.GraphicRaycaster);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Raycast", Raycast),
			new LuaMethod("New", _CreateGraphicRaycaster),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Every field has a null setter, so these three properties can be read from Lua but not
		// assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sortOrderPriority", get_sortOrderPriority, null),
			new LuaField("renderOrderPriority", get_renderOrderPriority, null),
			new LuaField("eventCamera", get_eventCamera, null),
		};

		// BaseRaycaster, passed last, is the Unity type GraphicRaycaster derives from.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.GraphicRaycaster", typeof(UnityEngine.UI.GraphicRaycaster), regs, fields, typeof(UnityEngine.EventSystems.BaseRaycaster));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGraphicRaycaster(IntPtr L)
	{
		// Takes no arguments and returns the new raycaster as its one result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.GraphicRaycaster obj = new UnityEngine.UI.GraphicRaycaster();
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
	static int get_sortOrderPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			// A table in slot 1 means an unknown member was looked up on a Lua table; any other
			// value that is not a raycaster gets the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortOrderPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortOrderPriority on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sortOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderOrderPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name renderOrderPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index renderOrderPriority on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.renderOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eventCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eventCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eventCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.eventCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Raycast(IntPtr L)
	{
		// Called as gr:Raycast(eventData, results), so exactly three values are expected: self,
		// the PointerEventData and a List of RaycastResult.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GraphicRaycaster");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>));
		// Nothing is pushed back; Unity appends the hits to the passed list, so the caller reads
		// results from the list it supplied.
		obj.Raycast(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Non-Unity values in either slot become null through the as-cast before Unity's ==
		// compares them.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
