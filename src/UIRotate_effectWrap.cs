/*
 * Binds the UIRotate_effect component into Lua under the name UIRotate_effect, with
 * UnityEngine.MonoBehaviour as its base type. It exposes the isRotate switch and rotateSpeed as
 * fields, plus type lookup and equality. Register collects the static callbacks. Getters read the
 * component from Lua slot 1, and setters take the new value from slot 3.
 */
using System;
using LuaInterface;


public class UIRotate_effectWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUIRotate_effect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq",Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("isRotate", get_isRotate, set_isRotate),
			new LuaField("rotateSpeed", get_rotateSpeed, set_rotateSpeed),
		};

		LuaScriptMgr.RegisterLib(L, "UIRotate_effect", typeof(UIRotate_effect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIRotate_effect(IntPtr L)
	{
		// Any Lua call to UIRotate_effect.New raises an error, so scripts cannot create the
		// component this way.
		LuaDLL.luaL_error(L, "UIRotate_effect class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(UIRotate_effect);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isRotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIRotate_effect obj = (UIRotate_effect)o;

		// Null covers both a missing object and a non-component in slot 1. A table is reported as
		// lacking the member, and anything else as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isRotate");
			else
				LuaDLL.luaL_error(L, "attempt to index isRotate on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isRotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotateSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIRotate_effect obj = (UIRotate_effect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name rotateSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index rotateSpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.rotateSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isRotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIRotate_effect obj = (UIRotate_effect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isRotate");
			else
				LuaDLL.luaL_error(L, "attempt to index isRotate on a nil value");
		}

		// The value in slot 3 is the right-hand side of the Lua assignment comp.isRotate = v.
		obj.isRotate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotateSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIRotate_effect obj = (UIRotate_effect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name rotateSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index rotateSpeed on a nil value");
		}

		// The Lua number, a double, is narrowed to float, so precision beyond about seven
		// significant digits is lost.
		obj.rotateSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not a UnityEngine.Object become null, so comparing two of them yields
		// true. Pairs of components use Unity's equality, under which a destroyed object equals
		// null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
