/*
 * Exposes the static UnityEngine.Input class to Lua under the same name. Because Input is static,
 * no handler reads a self value: getters push the current value straight from Input, and setters
 * read the new value from slot 3. Calling New raises a Lua error, and GetClassType returns the
 * cached Type. Integer arguments arrive as Lua numbers and are truncated by an int cast before
 * they reach Input.
 */
using System;
using LuaInterface;

public class InputWrap
{
	static Type classType = typeof(UnityEngine.Input);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetTouch", GetTouch),
			new LuaMethod("GetKey", GetKey),
			new LuaMethod("GetKeyDown", GetKeyDown),
			new LuaMethod("GetKeyUp", GetKeyUp),
			new LuaMethod("GetMouseButton", GetMouseButton),
			new LuaMethod("GetMouseButtonDown", GetMouseButtonDown),
			new LuaMethod("GetMouseButtonUp", GetMouseButtonUp),
			new LuaMethod("GetAxis", GetAxis),
			new LuaMethod("GetAxisRaw", GetAxisRaw),
			new LuaMethod("GetJoystickNames", GetJoystickNames),
			new LuaMethod("New", _CreateInput),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("keysHeld", get_keysHeld, null),
			new LuaField("keysDown", get_keysDown, null),
			new LuaField("keysUp", get_keysUp, null),
			new LuaField("touches", get_touches, null),
			new LuaField("axes", get_axes, null),
			new LuaField("mouseButtons", get_mouseButtons, null),
			new LuaField("mousePosition", get_mousePosition, set_mousePosition),
			new LuaField("mouseScrollDelta", get_mouseScrollDelta, set_mouseScrollDelta),
			new LuaField("multiTouchEnabled", get_multiTouchEnabled, set_multiTouchEnabled),
			new LuaField("touchSupported", get_touchSupported, null),
			new LuaField("anyKey", get_anyKey, null),
			new LuaField("anyKeyDown", get_anyKeyDown, null),
			new LuaField("touchCount", get_touchCount, null),
		};

		// The base type is object.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Input", typeof(UnityEngine.Input), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateInput(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Input class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_keysHeld(IntPtr L)
	{
		// These collection properties go through PushObject, while mouseButtons goes through
		// PushArray.
		LuaScriptMgr.PushObject(L, UnityEngine.Input.keysHeld);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_keysDown(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.Input.keysDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_keysUp(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.Input.keysUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touches(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.Input.touches);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_axes(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.Input.axes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mouseButtons(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, UnityEngine.Input.mouseButtons);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mousePosition(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.mousePosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mousePosition(IntPtr L)
	{
		// The new position is read as a Vector3 from slot 3. There is no object in slot 1 to
		// check.
		UnityEngine.Input.mousePosition = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mouseScrollDelta(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.mouseScrollDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mouseScrollDelta(IntPtr L)
	{
		// The scroll delta is read as a Vector2 from slot 3.
		UnityEngine.Input.mouseScrollDelta = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_multiTouchEnabled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.multiTouchEnabled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_multiTouchEnabled(IntPtr L)
	{
		UnityEngine.Input.multiTouchEnabled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchSupported(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.touchSupported);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anyKey(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.anyKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anyKeyDown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.anyKeyDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.touchCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTouch(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The touch index is truncated, so GetTouch(0.9) asks for touch 0. The Touch struct is
		// pushed with PushValue.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Touch o = UnityEngine.Input.GetTouch(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The key must arrive as a KeyCode value read through GetNetObject, not as a plain number
		// or name string.
		UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.KeyCode));
		bool o = UnityEngine.Input.GetKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeyDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.KeyCode));
		bool o = UnityEngine.Input.GetKeyDown(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeyUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.KeyCode));
		bool o = UnityEngine.Input.GetKeyUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouseButton(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The button index is truncated to int, so 1.5 queries button 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.Input.GetMouseButton(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouseButtonDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.Input.GetMouseButtonDown(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouseButtonUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.Input.GetMouseButtonUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAxis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The axis is looked up by its name string.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		float o = UnityEngine.Input.GetAxis(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAxisRaw(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		float o = UnityEngine.Input.GetAxisRaw(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickNames(IntPtr L)
	{
		// Takes no arguments and returns the names as an array.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string[] o = UnityEngine.Input.GetJoystickNames();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}
}
