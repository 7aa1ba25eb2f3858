/*
 * Exposes the GuideMask component to Lua scripts through uLua. Register passes the method table
 * and field table to LuaScriptMgr.RegisterLib under the global name GuideMask. Every field
 * accessor follows the same path: it resolves the receiver from Lua stack slot 1, raises a Lua
 * error if there is none, then either pushes the member's value or assigns the value found in slot
 * 3. The only shared state is the static tables and classType, and Register must run before any
 * script touches GuideMask.
 */
using System;
using LuaInterface;

public class GuideMaskWrap
{
	/// <summary>
	/// Functions callable on GuideMask from Lua; "New" maps to a stub that always errors, and
	/// "__eq" supplies the metamethod Lua uses for == between two wrapped objects.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
		new LuaMethod("New", _CreateGuideMask),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};
	/// <summary>
	/// Each entry pairs a getter and a setter under the Lua-visible name, so reading mask.center
	/// runs get_center and assigning mask.center runs set_center; renaming a GuideMask member needs
	/// the matching entry and accessors changed together.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("target", get_target, set_target),
		new LuaField("finalRectSize", get_finalRectSize, set_finalRectSize),
		new LuaField("curRectSize", get_curRectSize, set_curRectSize),
		new LuaField("maskSizeAdd", get_maskSizeAdd, set_maskSizeAdd),
		new LuaField("center", get_center, set_center),
		new LuaField("targetScaleLast", get_targetScaleLast, set_targetScaleLast),
		new LuaField("targetPositionLast", get_targetPositionLast, set_targetPositionLast),
		new LuaField("blockRayCast", get_blockRayCast, set_blockRayCast),
		new LuaField("TargetChange", get_TargetChange, set_TargetChange),
	};


	public static void Register(IntPtr L)
	{
		// Registers the wrapper under the name GuideMask with MonoBehaviour given as its base
		// type.
		LuaScriptMgr.RegisterLib(L, "GuideMask", typeof(GuideMask), regs, fields, typeof(UnityEngine.MonoBehaviour));

	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGuideMask(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so GuideMask.New from a
		// script always fails and the return below is never reached.
		LuaDLL.luaL_error(L, "GuideMask class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached System.Type that GetClassType hands back to Lua.
	/// </summary>
	static Type classType = typeof(GuideMask);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object itself, which lets Lua code pass it where a type argument
		// is expected.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		// Slot 1 is the object being indexed and slot 2 the key; every getter and setter below
		// starts with this same lookup.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		// A null obj means slot 1 held no wrapped GuideMask, either because the script indexed nil
		// or a plain table.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			// A Lua table in slot 1 is reported as an unknown member, anything else as indexing
			// nil, so the message tells the script author which mistake was made.
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		// Reached only with a non-null obj, since each luaL_error branch above leaves the function
		// without returning.
		LuaScriptMgr.Push(L, obj.target);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_finalRectSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finalRectSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finalRectSize on a nil value");
			}
		}

		// finalRectSize is a Vector2, pushed by value, so changing the Lua copy does not alter the
		// component until it is assigned back.
		LuaScriptMgr.Push(L, obj.finalRectSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_curRectSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curRectSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curRectSize on a nil value");
			}
		}

		// Same pattern as finalRectSize; curRectSize is also a Vector2.
		LuaScriptMgr.Push(L, obj.curRectSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maskSizeAdd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskSizeAdd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskSizeAdd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.maskSizeAdd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
			}
		}

		// center is a Vector4, unlike the Vector2 size fields, so its setter reads it with
		// GetVector4.
		LuaScriptMgr.Push(L, obj.center);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetScaleLast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetScaleLast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetScaleLast on a nil value");
			}
		}

		// targetScaleLast is a Vector3, pushed by value like the other vector fields.
		LuaScriptMgr.Push(L, obj.targetScaleLast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetPositionLast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPositionLast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPositionLast on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetPositionLast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blockRayCast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockRayCast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockRayCast on a nil value");
			}
		}

		// Pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.blockRayCast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetChange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetChange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetChange on a nil value");
			}
		}

		// TargetChange is a bool, read and written the same way as blockRayCast.
		LuaScriptMgr.Push(L, obj.TargetChange);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		// In a field assignment the new value sits in slot 3, after the object and the key;
		// GetUnityObject reads it expecting a RectTransform.
		obj.target = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_finalRectSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finalRectSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finalRectSize on a nil value");
			}
		}

		// Reads a Vector2 from slot 3, so a script assigns finalRectSize with a Vector2 value.
		obj.finalRectSize = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_curRectSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curRectSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curRectSize on a nil value");
			}
		}

		// Same slot-3 read as finalRectSize; the whole struct is replaced, not merged.
		obj.curRectSize = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maskSizeAdd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskSizeAdd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskSizeAdd on a nil value");
			}
		}

		// maskSizeAdd is replaced whole with the Vector2 from slot 3.
		obj.maskSizeAdd = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
			}
		}

		// center must be assigned a Vector4; GetVector4 reads slot 3.
		obj.center = LuaScriptMgr.GetVector4(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetScaleLast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetScaleLast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetScaleLast on a nil value");
			}
		}

		// targetScaleLast takes a Vector3 from slot 3.
		obj.targetScaleLast = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetPositionLast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPositionLast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPositionLast on a nil value");
			}
		}

		// targetPositionLast takes a Vector3 from slot 3, like targetScaleLast.
		obj.targetPositionLast = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blockRayCast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockRayCast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockRayCast on a nil value");
			}
		}

		// blockRayCast takes the boolean in slot 3.
		obj.blockRayCast = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetChange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask obj = (GuideMask)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type_32(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetChange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetChange on a nil value");
			}
		}

		// TargetChange takes the boolean in slot 3, like blockRayCast.
		obj.TargetChange = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		// Exactly three arguments are required: the GuideMask (the colon-call self), a Vector2
		// screen point and a Camera.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetUnityObjectSelf checks slot 1 against the name "GuideMask" before the cast, unlike
		// the field accessors, which use GetLuaObject.
		GuideMask obj = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		// The answer comes entirely from GuideMask.IsRaycastLocationValid; this wrapper only
		// converts the arguments and pushes the bool result.
		bool o = obj.IsRaycastLocationValid(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any argument that is not a UnityEngine.Object into null, so two such
		// arguments compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
		// null here, not only to itself.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
