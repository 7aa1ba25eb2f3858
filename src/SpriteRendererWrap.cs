/*
 * Binds UnityEngine.SpriteRenderer into a Lua state so scripts can build, compare and edit sprite
 * renderers. Register hands LuaScriptMgr a table of static functions and a table of property
 * accessors under the Unity type name, and later Lua calls land in the static callbacks below.
 * Every accessor follows one pattern: take the target from stack slot 1 and raise a Lua error if
 * it did not resolve. A getter then pushes the property and returns 1; a setter reads the new
 * value from slot 3, assigns it and returns 0. Register must run on a state before any script
 * touches the type.
 */
using System;
using LuaInterface;

public class SpriteRendererWrap
{
	/// <summary>
	/// Built once and pushed by GetClassType, so every call and every Lua state receives the same
	/// Type instance.
	/// </summary>
	private static Type classType = typeof(UnityEngine.SpriteRenderer);

	/// <summary>
	/// Call once per Lua state before scripts use the type; the strings in both arrays are exactly
	/// what scripts write, so renaming one breaks every script that uses the old name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The __eq entry is a Lua metamethod, so == between two wrapped renderers runs Lua_Eq
		// instead of Lua's default identity comparison of userdata.
		LuaMethod[] reg = new LuaMethod[] {new LuaMethod("New", _CreateSpriteRenderer), new LuaMethod("GetClassType", GetClassType), new LuaMethod("__eq", Lua_Eq)};
		// Each entry binds one property name to its getter and setter below; exposing another
		// property means writing both callbacks and adding an entry here.
		LuaField[] fields = new LuaField[] {new LuaField("sprite", get_sprite, set_sprite), new LuaField("drawMode", get_drawMode, set_drawMode), new LuaField("size", get_size, set_size), new LuaField("adaptiveModeThreshold", get_adaptiveModeThreshold, set_adaptiveModeThreshold), new LuaField("tileMode", get_tileMode, set_tileMode), new LuaField("color", get_color, set_color), new LuaField("flipX", get_flipX, set_flipX), new LuaField("flipY", get_flipY, set_flipY), new LuaField("maskInteraction", get_maskInteraction, set_maskInteraction)};

		// Registers under the full Unity name that scripts use, with Renderer named as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SpriteRenderer", typeof(UnityEngine.SpriteRenderer), reg, fields, typeof(UnityEngine.Renderer));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method so native Lua code can call back into it on
	/// ahead-of-time compiled Mono builds; every callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSpriteRenderer(IntPtr L)
	{
		// lua_gettop gives the number of arguments the script passed, so New() yields 0 here.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the argument-free form is supported; New(x), or any call with one or more
		// arguments, goes to the error branch.
		if (count == 0)
		{
			UnityEngine.SpriteRenderer obj = new UnityEngine.SpriteRenderer();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SpriteRenderer.New");
		}

		// luaL_error raises a Lua error and does not return normally, so this line is reached only
		// if that error does not unwind the call.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// Returning 1 tells Lua that one value, the cached Type, was left on the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sprite(IntPtr L)
	{
		// Slot 1 holds the value being indexed; for r.sprite that is r.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		// A null target covers both a nil receiver and a slot-1 value that did not resolve to a
		// renderer; the branch below only picks the message.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A plain table in slot 1 means the script indexed an ordinary table, so the message
			// reports an unknown member rather than a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprite on a nil value");
			}
		}

		// Reached only with a non-null target, since both error branches raise a Lua error;
		// returning 1 reports the single pushed value.
		LuaScriptMgr.Push(L, o.sprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_drawMode(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name drawMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index drawMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.drawMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_size(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		// size is a Vector2 struct and the getter returns it by value, so changes a script makes
		// to what it receives reach the renderer only when assigned back through set_size.
		LuaScriptMgr.Push(L, o.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_adaptiveModeThreshold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name adaptiveModeThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index adaptiveModeThreshold on a nil value");
			}
		}

		// The float threshold is pushed for Lua, where it is read as a number.
		LuaScriptMgr.Push(L, o.adaptiveModeThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tileMode(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tileMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tileMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.tileMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// Color is also a struct, so as with size, tinting only takes effect when a script assigns
		// color back.
		LuaScriptMgr.Push(L, o.color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flipX(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flipX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flipX on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.flipX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flipY(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flipY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flipY on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.flipY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maskInteraction(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskInteraction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskInteraction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.maskInteraction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sprite(IntPtr L)
	{
		// For an assignment r.sprite = s, slot 1 is r, slot 2 the key and slot 3 the value; this
		// setter never reads slot 2.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprite on a nil value");
			}
		}

		// The requested type is Sprite and the result is cast to Sprite before it is assigned.
		o.sprite = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Sprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_drawMode(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name drawMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index drawMode on a nil value");
			}
		}

		// Enum values arrive from GetNetObject as object and are cast back; drawMode, tileMode and
		// maskInteraction all take this path.
		o.drawMode = (UnityEngine.SpriteDrawMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.SpriteDrawMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_size(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		// Width and height are set together in one assignment from the vector read from slot 3.
		o.size = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_adaptiveModeThreshold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name adaptiveModeThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index adaptiveModeThreshold on a nil value");
			}
		}

		// Lua numbers come back as double and are narrowed to float; for example 0.1 becomes the
		// nearest float, about 0.100000001.
		o.adaptiveModeThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tileMode(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tileMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tileMode on a nil value");
			}
		}

		o.tileMode = (UnityEngine.SpriteTileMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.SpriteTileMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// The colour read from slot 3 replaces the whole tint in one assignment.
		o.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flipX(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flipX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flipX on a nil value");
			}
		}

		// The flag is read from slot 3 as a Lua boolean; flipY below is handled the same way.
		o.flipX = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flipY(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flipY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flipY on a nil value");
			}
		}

		o.flipY = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maskInteraction(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SpriteRenderer o = (UnityEngine.SpriteRenderer)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskInteraction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskInteraction on a nil value");
			}
		}

		// Same enum path as drawMode, with SpriteMaskInteraction as the requested type.
		o.maskInteraction = (UnityEngine.SpriteMaskInteraction)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.SpriteMaskInteraction));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Exactly two operands are required, the two sides of ==.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns anything that is not a Unity object into null instead of throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so a destroyed renderer compares equal to
		// null, and two values that are not Unity objects both become null and compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
