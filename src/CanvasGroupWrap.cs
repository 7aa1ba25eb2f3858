/*
 * Exposes UnityEngine.CanvasGroup to Lua scripts. Register gives RegisterLib two tables under the
 * name UnityEngine.CanvasGroup, with Behaviour as the base type: one of callable methods and one
 * of property getter/setter pairs. Each callback reads its arguments from the Lua stack L, works
 * on the CanvasGroup in stack slot 1, pushes any result back and returns how many values it
 * pushed. Every property accessor follows one pattern: resolve the object, raise a Lua error if it
 * is missing (the message depends on the slot's Lua type), then read or write one property.
 * Register must run on a state before Lua can reach these callbacks.
 */
using System;
using LuaInterface;

public class CanvasGroupWrap
{
	/// <summary>
	/// Computed once for the class, so every GetClassType call pushes the same Type object.
	/// </summary>
	static Type classType = typeof(UnityEngine.CanvasGroup);

	/// <summary>
	/// The strings in regs and fields are the keys Lua code uses. Renaming an entry changes the
	/// script-facing name while the C# callback stays the same. The __eq entry is Lua's equality
	/// metamethod, so == in Lua reaches Lua_Eq.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
			new LuaMethod("New", _CreateCanvasGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("alpha", get_alpha, set_alpha),
			new LuaField("interactable", get_interactable, set_interactable),
			new LuaField("blocksRaycasts", get_blocksRaycasts, set_blocksRaycasts),
			new LuaField("ignoreParentGroups", get_ignoreParentGroups, set_ignoreParentGroups),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.CanvasGroup", typeof(UnityEngine.CanvasGroup), regs, fields, typeof(UnityEngine.Behaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back through the
	/// LuaCSFunction delegate type, which ahead-of-time compiled platforms require; every callback
	/// in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCanvasGroup(IntPtr L)
	{
		// New takes exactly zero arguments; the count is checked before anything is constructed,
		// and the 1 returned below counts the pushed instance.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.CanvasGroup obj = new UnityEngine.CanvasGroup();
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
	static int get_alpha(IntPtr L)
	{
		// Slot 1 holds the receiver of the property access; a null here means no CanvasGroup could
		// be obtained from it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 produces the unknown-member message and any other value the
			// nil-index message. luaL_error raises a Lua error and does not return, so the
			// dereference below runs only with a non-null obj.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.alpha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}
		}

		// Setters read the new value from slot 3, because in Lua's table, key, value order for an
		// assignment, slot 2 holds the property name. Lua numbers are doubles, so the float cast
		// may round: 0.1 is stored as the nearest float. Returning 0 means no results.
		obj.alpha = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_interactable(IntPtr L)
	{
		// Same lookup and error path as get_alpha; only the member name in the messages and the
		// property read differ, and the same holds for the other bool accessors below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interactable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.interactable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_interactable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interactable on a nil value");
			}
		}

		// GetBoolean converts slot 3 to a C# bool before assignment.
		obj.interactable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blocksRaycasts(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blocksRaycasts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blocksRaycasts on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.blocksRaycasts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blocksRaycasts(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blocksRaycasts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blocksRaycasts on a nil value");
			}
		}

		obj.blocksRaycasts = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ignoreParentGroups(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreParentGroups");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreParentGroups on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ignoreParentGroups);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ignoreParentGroups(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreParentGroups");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreParentGroups on a nil value");
			}
		}

		obj.ignoreParentGroups = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		// Three values are expected because a Lua colon call passes the receiver first: self,
		// screen point, camera.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The receiver comes from slot 1 through GetUnityObjectSelf with the class name; slot 2 is
		// read as a Vector2 and slot 3 as a Camera for Unity's IsRaycastLocationValid.
		UnityEngine.CanvasGroup obj = (UnityEngine.CanvasGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CanvasGroup");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		bool o = obj.IsRaycastLocationValid(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are taken as UnityEngine.Object, so the comparison uses Unity's overloaded
		// == for that type. A value that is not a UnityEngine.Object becomes null, so two such
		// values compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
