/*
 * Makes the DiableRendererShadow component usable from Lua: one read/write boolean field, a type
 * query and Unity-object equality. The class is registered with UnityEngine.MonoBehaviour as its
 * base type. Lua cannot construct it, so scripts only work with instances passed in from C#.
 */
using System;
using UnityEngine;

public class DiableRendererShadowWrap
{
	static System.Type classType = typeof(DiableRendererShadow);

	public DiableRendererShadowWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDiableRendererShadow),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("disableReceiveShadow", get_disableReceiveShadow, set_disableReceiveShadow),
		};

		// UnityEngine.MonoBehaviour is given as the base type of the Lua class.
		LuaScriptMgr.RegisterLib(L, "DiableRendererShadow", typeof(DiableRendererShadow), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateDiableRendererShadow(System.IntPtr L)
	{
		// New only raises a Lua error, so Lua has no way to create this component.
		LuaInterface.LuaDLL.luaL_error(L, "DiableRendererShadow class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Get run-time type wrapped by this table, it can used for check type when call static function
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_disableReceiveShadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DiableRendererShadow obj = (DiableRendererShadow)o;

		if (obj == null)
		{
			// When slot 1 is not a DiableRendererShadow, a table gets the unknown-member message
			// and any other value gets the nil-index message.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name disableReceiveShadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index disableReceiveShadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.disableReceiveShadow);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_disableReceiveShadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DiableRendererShadow obj = (DiableRendererShadow)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name disableReceiveShadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index disableReceiveShadow on a nil value");
			}
		}

		// The new value is read as a Lua boolean from slot 3, after the object and the key.
		obj.disableReceiveShadow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		// The __eq metamethod receives exactly the two operands being compared.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null through the as cast, so two such
		// values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, under which a destroyed object also compares
		// equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
