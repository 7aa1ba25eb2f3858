/*
 * Exposes the UnityEngine.Color struct to Lua. Register supplies Lerp, Equals, a constructor,
 * GetClassType and __eq as methods, r, g, b and a as read-write fields, and Unity's named colours
 * as read-only fields. Getters read the value at stack index 1 and push one component as a number.
 * Because Color is a value type, each setter unboxes a copy of the Lua-side colour, changes one
 * component and passes the copy back through SetValueObject for index 1. Named colours are fetched
 * from Unity's static properties on every read.
 */
using System;
using LuaInterface;

public class ColorWrap
{
	static Type classType = typeof(UnityEngine.Color);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Lerp", Lerp),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateColor),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// r, g, b and a get setters; the ten named colours are registered with a null setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("r", get_r, set_r),
			new LuaField("g", get_g, set_g),
			new LuaField("b", get_b, set_b),
			new LuaField("a", get_a, set_a),
			new LuaField("red", get_red, null),
			new LuaField("green", get_green, null),
			new LuaField("blue", get_blue, null),
			new LuaField("white", get_white, null),
			new LuaField("black", get_black, null),
			new LuaField("yellow", get_yellow, null),
			new LuaField("cyan", get_cyan, null),
			new LuaField("gray", get_gray, null),
			new LuaField("grey", get_grey, null),
			new LuaField("clear", get_clear, null),
		};

		// The parent type is null, since no base class of Color is exposed here.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Color", typeof(UnityEngine.Color), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateColor(IntPtr L)
	{
		// The constructor is chosen by argument count: 0, 3 or 4 numbers. Any other count, such as
		// Color.New(1, 0), ends in the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// The parameterless struct constructor leaves every component at zero, alpha included.
			UnityEngine.Color obj = new UnityEngine.Color();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		if (count == 3)
		{
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			// Unity's three-argument constructor sets alpha to 1, so Color.New(1, 0, 0) gives (1,
			// 0, 0, 1).
			UnityEngine.Color obj = new UnityEngine.Color(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		if (count == 4)
		{
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
			UnityEngine.Color obj = new UnityEngine.Color(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Color.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_r(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		// This check comes before the unbox below because unboxing null throws. A table at index 1
		// is reported as an unknown member, and anything else as indexing nil.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name r");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index r on a nil value");
			}
		}

		UnityEngine.Color obj = (UnityEngine.Color)o;
		LuaScriptMgr.Push(L, obj.r);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_r(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name r");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index r on a nil value");
			}
		}

		// Unboxing makes a copy, so assigning r changes only this local struct.
		UnityEngine.Color obj = (UnityEngine.Color)o;
		// Index 3 holds the assigned value in a __newindex call. The Lua number is narrowed to
		// float.
		obj.r = (float)LuaScriptMgr.GetNumber(L, 3);
		// Without this hand-back of the changed copy, the Lua-side colour would keep its old r.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_g(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name g");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index g on a nil value");
			}
		}

		UnityEngine.Color obj = (UnityEngine.Color)o;
		LuaScriptMgr.Push(L, obj.g);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_g(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name g");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index g on a nil value");
			}
		}

		// g uses the same copy-change-hand-back sequence as set_r.
		UnityEngine.Color obj = (UnityEngine.Color)o;
		obj.g = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_b(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name b");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index b on a nil value");
			}
		}

		UnityEngine.Color obj = (UnityEngine.Color)o;
		LuaScriptMgr.Push(L, obj.b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_b(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name b");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index b on a nil value");
			}
		}

		UnityEngine.Color obj = (UnityEngine.Color)o;
		obj.b = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_a(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name a");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index a on a nil value");
			}
		}

		UnityEngine.Color obj = (UnityEngine.Color)o;
		LuaScriptMgr.Push(L, obj.a);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_a(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name a");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index a on a nil value");
			}
		}

		UnityEngine.Color obj = (UnityEngine.Color)o;
		obj.a = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_red(IntPtr L)
	{
		// Each read pushes a fresh copy of Unity's static colour, so changing a field of the
		// result in Lua leaves Color.red unchanged.
		LuaScriptMgr.Push(L, UnityEngine.Color.red);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_green(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.green);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blue(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.blue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_white(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.white);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_black(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.black);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yellow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.yellow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cyan(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.cyan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gray(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.gray);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_grey(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.grey);
		// grey holds the same value as gray; both spellings are registered.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clear(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Color.clear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lerp(IntPtr L)
	{
		// Takes exactly three arguments: two colours and the blend factor t.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 1);
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Unity's Color.Lerp clamps t to 0..1. Lerp(black, white, 0.5) gives (0.5, 0.5, 0.5, 1),
		// and t = 2 gives white.
		UnityEngine.Color o = UnityEngine.Color.Lerp(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Called as c:Equals(other), so the receiver sits at index 1 and the colour to compare
		// sits at index 2.
		UnityEngine.Color obj = (UnityEngine.Color)LuaScriptMgr.GetNetObjectSelf(L, 1, "Color");
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
		bool o = obj.Equals(arg0);
		// The receiver is passed back for index 1 as the setters do, though Equals leaves it
		// unchanged.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are read as colours and then compared with Unity's Color == operator.
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 1);
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
