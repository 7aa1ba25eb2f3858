/*
 * Exposes Unity's BoxCollider2D to Lua under the name UnityEngine.BoxCollider2D, with Collider2D
 * as the base type. It registers New, GetClassType and an __eq metamethod, plus read-write size,
 * edgeRadius and autoTiling fields. Every field accessor takes the collider from slot 1 and raises
 * a Lua error when it is missing, and setters take the value from slot 3.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BoxCollider2DWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[3];
		array[0] = new LuaMethod("New", (LuaCSFunction)_CreateBoxCollider2D);
		array[1] = new LuaMethod("GetClassType", (LuaCSFunction)GetClassType);
		array[2] = new LuaMethod("__eq", (LuaCSFunction)Lua_Eq);
		LuaMethod[] reg = array;
		
		LuaField[] array2 = new LuaField[3];
		array2[0] = new LuaField("size", (LuaCSFunction)get_size, (LuaCSFunction)set_size);
		array2[1] = new LuaField("edgeRadius", (LuaCSFunction)get_edgeRadius, (LuaCSFunction)set_edgeRadius);
		array2[2] = new LuaField("autoTiling", (LuaCSFunction)get_autoTiling, (LuaCSFunction)set_autoTiling);
		LuaField[] fields = array2;
		
		LuaScriptMgr.RegisterLib(L, "UnityEngine.BoxCollider2D", typeof(BoxCollider2D), reg, fields, typeof(Collider2D));
	}

	private static Type classType = typeof(BoxCollider2D);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBoxCollider2D(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		// New accepts no arguments. The created collider is pushed through the UnityEngine.Object
		// overload of Push rather than through PushObject.
		if (num == 0)
		{
			BoxCollider2D obj = new GameObject().AddComponent<BoxCollider2D>();
			LuaScriptMgr.Push(L, (UnityEngine.Object)obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: BoxCollider2D.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_size(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BoxCollider2D boxCollider2D = (BoxCollider2D)luaObject;
		// As in the record bindings, a table in slot 1 gives unknown member name, and any other
		// value gives the nil-value message.
		if (boxCollider2D == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}
		LuaScriptMgr.Push(L, boxCollider2D.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_edgeRadius(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BoxCollider2D boxCollider2D = (BoxCollider2D)luaObject;
		if (boxCollider2D == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name edgeRadius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index edgeRadius on a nil value");
			}
		}
		LuaScriptMgr.Push(L, boxCollider2D.edgeRadius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_autoTiling(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BoxCollider2D boxCollider2D = (BoxCollider2D)luaObject;
		if (boxCollider2D == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name autoTiling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index autoTiling on a nil value");
			}
		}
		LuaScriptMgr.Push(L, boxCollider2D.autoTiling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_size(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BoxCollider2D boxCollider2D = (BoxCollider2D)luaObject;
		if (boxCollider2D == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}
		// GetVector2 converts the Lua value in slot 3 into a Vector2 before it is assigned.
		boxCollider2D.size = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_edgeRadius(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BoxCollider2D boxCollider2D = (BoxCollider2D)luaObject;
		if (boxCollider2D == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name edgeRadius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index edgeRadius on a nil value");
			}
		}
		// The Lua number is narrowed from double to float, so 0.1 is stored as the nearest float,
		// about 0.100000001.
		boxCollider2D.edgeRadius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_autoTiling(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BoxCollider2D boxCollider2D = (BoxCollider2D)luaObject;
		if (boxCollider2D == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name autoTiling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index autoTiling on a nil value");
			}
		}
		boxCollider2D.autoTiling = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Installed as the __eq metamethod, so Lua calls it when comparing two wrapped values with ==
	/// and uses the pushed boolean as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Exactly two operands are checked for before either one is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that is not a UnityEngine.Object into null instead of
		// throwing, so comparing a collider with a plain table treats the table as null.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == operator compares the underlying objects and also treats a
		// destroyed object as equal to null. Two references to one collider give true, and a
		// destroyed collider compared with a non-Object value also gives true.
		bool o = @object == object2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
