/*
 * Exposes the UnityEngine.Rect struct to Lua: a constructor with three argument-count forms, the
 * static zero, thirteen read/write properties, Contains, Equals and an equality callback. Every
 * member works on an unboxed copy of the Rect in slot 1. Setters, and also Contains and Equals,
 * hand the copy back through SetValueObject so the Lua-side value tracks the result. Several
 * properties are views of the same four numbers x, y, width and height, so setting one, such as
 * xMax or center, changes others.
 */
using System;
using LuaInterface;

public class RectWrap
{
	static Type classType = typeof(UnityEngine.Rect);

	public static void Register(IntPtr L)
	{
		// Lua_Eq is registered under the Lua metamethod name __eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Contains", Contains),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateRect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("zero", get_zero, null),
			new LuaField("x", get_x, set_x),
			new LuaField("y", get_y, set_y),
			new LuaField("width", get_width, set_width),
			new LuaField("height", get_height, set_height),
			new LuaField("position", get_position, set_position),
			new LuaField("size", get_size, set_size),
			new LuaField("center", get_center, set_center),
			new LuaField("min", get_min, set_min),
			new LuaField("max", get_max, set_max),
			new LuaField("xMin", get_xMin, set_xMin),
			new LuaField("yMin", get_yMin, set_yMin),
			new LuaField("xMax", get_xMax, set_xMax),
			new LuaField("yMax", get_yMax, set_yMax),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Rect", typeof(UnityEngine.Rect), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRect(IntPtr L)
	{
		// The overload is chosen by count only. 0 gives an all-zero Rect, 2 reads position and
		// size as Vector2s, and 4 reads x, y, width and height. Counts of 1, 3, or 5 and more
		// raise an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.Rect obj = new UnityEngine.Rect();
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}

		if (count == 2)
		{
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 1);
			UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 2);
			UnityEngine.Rect obj = new UnityEngine.Rect(arg0, arg1);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}

		if (count == 4)
		{
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
			// For example, Rect.New(10, 20, 100, 50) yields x=10, y=20, width=100 and height=50,
			// so xMax is 110 and yMax is 70.
			UnityEngine.Rect obj = new UnityEngine.Rect(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Rect.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zero(IntPtr L)
	{
		// Reads nothing from the stack. Rect.zero is a value, so anything Lua does to the pushed
		// result cannot change the constant.
		LuaScriptMgr.PushValue(L, UnityEngine.Rect.zero);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		// A null result means slot 1 holds no wrapped Rect.
		if (o == null)
		{
			// A table in slot 1 gets "unknown member name"; other values get the nil-index
			// message. luaL_error does not return normally, so the unboxing below only sees a
			// non-null object.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		// Unboxing copies the struct; reading from the copy is enough for a getter.
		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		LuaScriptMgr.Push(L, obj.x);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// The value from slot 3 is narrowed from the Lua double to float.
		obj.x = (float)LuaScriptMgr.GetNumber(L, 3);
		// Pushes the changed copy back into slot 1. Without this, the new x would be lost with the
		// local copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		LuaScriptMgr.Push(L, obj.y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Changing y moves the Rect while height stays the same, so yMax shifts by the same
		// amount.
		obj.y = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name width");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index width on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		LuaScriptMgr.Push(L, obj.width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_width(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name width");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index width on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// width is stored as given. A negative value such as -10 is accepted and puts xMax to the
		// left of x.
		obj.width = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		LuaScriptMgr.Push(L, obj.height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Like width, but for the vertical extent; yMax becomes y plus the new height.
		obj.height = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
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

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// position is (x, y) as a Vector2.
		LuaScriptMgr.Push(L, obj.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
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

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Sets x and y together while keeping width and height.
		obj.position = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// size is (width, height) as a Vector2.
		LuaScriptMgr.Push(L, obj.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Sets width and height together. x and y are kept, so the rectangle grows or shrinks from
		// its min corner.
		obj.size = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// center is (x + width/2, y + height/2); for x=10 and width=100, center.x is 60.
		LuaScriptMgr.Push(L, obj.center);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Keeps the size and moves the corner: with width 4 and height 2, a center of (5,5) gives
		// x=3 and y=4.
		obj.center = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index min on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// min is (xMin, yMin), the same point as position.
		LuaScriptMgr.Push(L, obj.min);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index min on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Moves the min corner while the max corner stays put, as if xMin and yMin were set one
		// after the other.
		obj.min = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index max on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// max is (xMax, yMax).
		LuaScriptMgr.Push(L, obj.max);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index max on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Keeps x and y and changes the size so that the max corner lands on the given point.
		obj.max = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name xMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index xMin on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// xMin reads the same value as x.
		LuaScriptMgr.Push(L, obj.xMin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name xMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index xMin on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Keeps xMax fixed. For x=0 and width=10, setting xMin to 2 gives x=2 and width=8.
		obj.xMin = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name yMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index yMin on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		LuaScriptMgr.Push(L, obj.yMin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name yMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index yMin on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Same rule on the vertical axis: yMax stays fixed and height absorbs the change.
		obj.yMin = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name xMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index xMax on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// xMax is x + width.
		LuaScriptMgr.Push(L, obj.xMax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name xMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index xMax on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Keeps x and sets width to the value minus x. For x=2, setting xMax to 10 gives width 8.
		obj.xMax = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name yMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index yMax on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		LuaScriptMgr.Push(L, obj.yMax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name yMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index yMax on a nil value");
			}
		}

		UnityEngine.Rect obj = (UnityEngine.Rect)o;
		// Keeps y and sets height to the value minus y. For y=5, setting yMax to 3 gives height
		// -2.
		obj.yMax = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The two overloads are told apart by CheckTypes on slots 1 and 2, and the Vector2 form is
		// tried first. If neither matches, or the count is not 2, an error is raised.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Rect), typeof(UnityEngine.Vector2)))
		{
			UnityEngine.Rect obj = (UnityEngine.Rect)LuaScriptMgr.GetNetObjectSelf(L, 1, "Rect");
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			bool o = obj.Contains(arg0);
			// The copy is written back to slot 1 as the setters do, then the bool is pushed as the
			// single result.
			LuaScriptMgr.SetValueObject(L, 1, obj);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Rect), typeof(UnityEngine.Vector3)))
		{
			UnityEngine.Rect obj = (UnityEngine.Rect)LuaScriptMgr.GetNetObjectSelf(L, 1, "Rect");
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
			// Rect.Contains with a Vector3 tests only x and y; z plays no part.
			bool o = obj.Contains(arg0);
			LuaScriptMgr.SetValueObject(L, 1, obj);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Rect.Contains");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Takes exactly two arguments. The second must convert to a Rect through GetNetObject, or
		// that call fails before any comparison.
		UnityEngine.Rect obj = (UnityEngine.Rect)LuaScriptMgr.GetNetObjectSelf(L, 1, "Rect");
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool o = obj.Equals(arg0);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are unboxed to Rect, and the result comes from Rect's == operator, not
		// from reference identity of the wrapped values.
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Rect));
		UnityEngine.Rect arg1 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
