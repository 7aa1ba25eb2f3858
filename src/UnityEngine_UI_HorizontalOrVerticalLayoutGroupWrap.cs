/*
 * Gives Lua read and write access to the spacing and child sizing flags of
 * UnityEngine.UI.HorizontalOrVerticalLayoutGroup. Register pairs each property name with a getter
 * and a setter, adds three methods, and names LayoutGroup as the base type. Every accessor first
 * resolves the object in stack slot 1 and raises a Lua error if none is found. Getters then push
 * one value and return 1, and setters read the new value from slot 3 and return 0. "New" raises an
 * error instead of creating an instance.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap
{
	static Type classType = typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup);

	public static void Register(IntPtr L)
	{
		// Only New, GetClassType and __eq are bound as methods; the type's behaviour is reached
		// through the fields below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateHorizontalOrVerticalLayoutGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Every entry has both a getter and a setter, so all five properties can be assigned from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("spacing", get_spacing, set_spacing),
			new LuaField("childForceExpandWidth", get_childForceExpandWidth, set_childForceExpandWidth),
			new LuaField("childForceExpandHeight", get_childForceExpandHeight, set_childForceExpandHeight),
			new LuaField("childControlWidth", get_childControlWidth, set_childControlWidth),
			new LuaField("childControlHeight", get_childControlHeight, set_childControlHeight),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.HorizontalOrVerticalLayoutGroup", typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup), regs, fields, typeof(UnityEngine.UI.LayoutGroup));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHorizontalOrVerticalLayoutGroup(IntPtr L)
	{
		// luaL_error raises a Lua error, so calling New on this type fails with this message and
		// never yields an object.
		LuaDLL.luaL_error(L, "HorizontalOrVerticalLayoutGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType rather than looking it up on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spacing(IntPtr L)
	{
		// GetLuaObject maps slot 1 back to its .NET instance; a null result means slot 1 held
		// nothing of use.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		// The message depends on the Lua type of slot 1. A table gets "unknown member name
		// spacing"; anything else, nil included, gets "attempt to index spacing on a nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spacing on a nil value");
			}
		}

		// The float spacing is pushed as the single result, which matches the return of 1.
		LuaScriptMgr.Push(L, obj.spacing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spacing(IntPtr L)
	{
		// Setters use the same slot 1 lookup and error split as the getters, so an assignment to a
		// missing object fails the same way a read does.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spacing on a nil value");
			}
		}

		// Slot 1 is the object and slot 3 the new value; slot 2 is never read. The number is
		// narrowed to float, so precision beyond float is lost.
		obj.spacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childForceExpandWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childForceExpandWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childForceExpandWidth on a nil value");
			}
		}

		// The bool property is pushed as one value; the other flag getters below follow the same
		// pattern.
		LuaScriptMgr.Push(L, obj.childForceExpandWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childForceExpandWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childForceExpandWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childForceExpandWidth on a nil value");
			}
		}

		// GetBoolean reads slot 3; the other three flag setters use the same slot and call.
		obj.childForceExpandWidth = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childForceExpandHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childForceExpandHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childForceExpandHeight on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.childForceExpandHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childForceExpandHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childForceExpandHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childForceExpandHeight on a nil value");
			}
		}

		obj.childForceExpandHeight = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childControlWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childControlWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childControlWidth on a nil value");
			}
		}

		// Pushes childControlWidth the same way as the other flag getters.
		LuaScriptMgr.Push(L, obj.childControlWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childControlWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childControlWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childControlWidth on a nil value");
			}
		}

		// Sets childControlWidth from slot 3, as the other flag setters do.
		obj.childControlWidth = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childControlHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childControlHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childControlHeight on a nil value");
			}
		}

		// Pushes childControlHeight as the single result.
		LuaScriptMgr.Push(L, obj.childControlHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childControlHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.HorizontalOrVerticalLayoutGroup obj = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childControlHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childControlHeight on a nil value");
			}
		}

		// Reads slot 3 through GetBoolean and stores it in childControlHeight.
		obj.childControlHeight = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// As in the other wraps, non-Unity values become null through the as cast, so they compare
		// equal to each other under Unity's == operator.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
