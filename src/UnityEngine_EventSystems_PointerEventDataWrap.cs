/*
 * Lets Lua create PointerEventData from an EventSystem and read or write six of its members
 * through the getter and setter pairs listed in Register. Every accessor first resolves the object
 * in stack slot 1 and raises a Lua error when that gives null. Getters push the member and return
 * 1 result; setters read the new value and return 0. The lib lists BaseEventData as its base type.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventDataWrap
{
	static Type classType = typeof(UnityEngine.EventSystems.PointerEventData);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreatePointerEventData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a member name with its getter and setter. pressEventCamera passes null
		// as its setter, so Lua can read it but cannot assign it through this lib.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("pointerDrag", get_pointerDrag, set_pointerDrag),
			new LuaField("pointerPressRaycast", get_pointerPressRaycast, set_pointerPressRaycast),
			new LuaField("position", get_position, set_position),
			new LuaField("pressPosition", get_pressPosition, set_pressPosition),
			new LuaField("button", get_button, set_button),
			new LuaField("pressEventCamera", get_pressEventCamera, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.PointerEventData", typeof(UnityEngine.EventSystems.PointerEventData), regs, fields, typeof(UnityEngine.EventSystems.BaseEventData));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePointerEventData(IntPtr L)
	{
		// Only one argument is accepted, the EventSystem in slot 1, and the new object is pushed
		// back as the sole result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.EventSystem arg0 = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.EventSystems.EventSystem));
		UnityEngine.EventSystems.PointerEventData obj = new UnityEngine.EventSystems.PointerEventData(arg0);
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pointerDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		// A null here means slot 1 did not resolve to an object. The message tells a plain Lua
		// table, reported as an unknown member, apart from nil or any other value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pointerDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pointerDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pointerDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pointerDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pointerDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pointerDrag on a nil value");
			}
		}

		// Slot 2 is skipped. As in a __newindex call, slot 1 holds the object, slot 2 the member
		// name and slot 3 the value, which is read here as a GameObject.
		obj.pointerDrag = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pointerPressRaycast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pointerPressRaycast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pointerPressRaycast on a nil value");
			}
		}

		// RaycastResult is a struct, so it goes through PushValue instead of the Push used for the
		// other members.
		LuaScriptMgr.PushValue(L, obj.pointerPressRaycast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pointerPressRaycast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pointerPressRaycast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pointerPressRaycast on a nil value");
			}
		}

		// The cast unboxes what GetNetObject returns, so the field receives its own copy of the
		// struct.
		obj.pointerPressRaycast = (UnityEngine.EventSystems.RaycastResult)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.EventSystems.RaycastResult));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		// Vector2 is a struct, so Lua receives the value as it is now. Changes made on the Lua
		// side only reach the event when they are assigned back through set_position.
		LuaScriptMgr.Push(L, obj.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		// GetVector2 converts slot 3. position and pressPosition are separate fields, so setting
		// one leaves the other unchanged.
		obj.position = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pressPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pressPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pressPosition on a nil value");
			}
		}

		// pressPosition is pushed as a Vector2 copy, independent of position.
		LuaScriptMgr.Push(L, obj.pressPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pressPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pressPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pressPosition on a nil value");
			}
		}

		obj.pressPosition = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_button(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name button");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index button on a nil value");
			}
		}

		// The InputButton enum value is pushed as is; set_button expects the same kind of value
		// back.
		LuaScriptMgr.Push(L, obj.button);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_button(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name button");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index button on a nil value");
			}
		}

		// The cast unboxes slot 3 into InputButton. The value there must therefore be a boxed
		// InputButton or its underlying integer type for the assignment to succeed.
		obj.button = (UnityEngine.EventSystems.PointerEventData.InputButton)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.EventSystems.PointerEventData.InputButton));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pressEventCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pressEventCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pressEventCamera on a nil value");
			}
		}

		// This getter is the only access path for pressEventCamera, because Register gives it no
		// setter.
		LuaScriptMgr.Push(L, obj.pressEventCamera);
		return 1;
	}
}
