/*
 * Exposes UnityEngine.Cursor's static visible property to Lua, along with GetClassType and a
 * constructor that only raises an error. No __eq is registered.
 */
using System;
using LuaInterface;

public class CursorWrap
{
	static Type classType = typeof(UnityEngine.Cursor);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCursor),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("visible", get_visible, set_visible),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Cursor", typeof(UnityEngine.Cursor), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCursor(IntPtr L)
	{
		// New only raises an error, so no Cursor value is ever pushed.
		LuaDLL.luaL_error(L, "Cursor class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_visible(IntPtr L)
	{
		// Reads the static property, so no object is needed at index 1.
		LuaScriptMgr.Push(L, UnityEngine.Cursor.visible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_visible(IntPtr L)
	{
		// The value sits at index 3 of the __newindex call; index 1 is not read.
		UnityEngine.Cursor.visible = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
}
