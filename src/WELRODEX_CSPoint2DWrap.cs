/*
 * Exposes the point type WELRODEX.CSPoint2D to Lua scripts through LuaInterface. Register is
 * called once with a Lua state and installs a library table named WELRODEX.CSPoint2D that holds
 * the methods, the x and y accessors and the operator metamethods. Each callback reads its
 * arguments from the Lua stack by position, calls the matching C# member, pushes any result and
 * returns how many values it pushed. Instance-style callbacks take the point itself from slot 1,
 * while static-style ones read every operand from its own slot. Setters and Normalize pass the
 * changed point back to slot 1 after changing it.
 */
using System;
using LuaInterface;


public class WELRODEX_CSPoint2DWrap
{
	/// <summary>
	/// Returned to Lua by GetClassType, so scripts can get the System.Type of the wrapped point.
	/// </summary>
	private static Type classType = typeof(WELRODEX.CSPoint2D);

	public static void Register(IntPtr L)
	{
		// Entries whose names start with two underscores are Lua metamethods, so tostring, +, -,
		// *, / and == on points in Lua are routed to the Lua_ callbacks below; the other names
		// become callable members of the library table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Distance", new LuaCSFunction(Distance)),
			new LuaMethod("DistanceSqr", new LuaCSFunction(DistanceSqr)),
			new LuaMethod("Rotate", new LuaCSFunction(Rotate)),
			new LuaMethod("MidPoint", new LuaCSFunction(MidPoint)),
			new LuaMethod("IsEqual", new LuaCSFunction(IsEqual)),
			new LuaMethod("Normalize", new LuaCSFunction(Normalize)),
			new LuaMethod("Length", new LuaCSFunction(Length)),
			new LuaMethod("Equals", new LuaCSFunction(Equals)),
			new LuaMethod("GetHashCode", new LuaCSFunction(GetHashCode)),
			new LuaMethod("AngleBetween", new LuaCSFunction(AngleBetween)),
			new LuaMethod("IsZero", new LuaCSFunction(IsZero)),
			new LuaMethod("ToString", new LuaCSFunction(ToString)),
			new LuaMethod("New", new LuaCSFunction(_CreateWELRODEX_CSPoint2D)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
			new LuaMethod("__tostring", new LuaCSFunction(Lua_ToString)),
			new LuaMethod("__add", new LuaCSFunction(Lua_Add)),
			new LuaMethod("__sub", new LuaCSFunction(Lua_Sub)),
			new LuaMethod("__mul", new LuaCSFunction(Lua_Mul)),
			new LuaMethod("__div", new LuaCSFunction(Lua_Div)),
			new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
		};

		// Each field pairs a getter and a setter callback, so reading p.x in Lua calls get_x and
		// assigning p.x calls set_x.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("x", new LuaCSFunction(get_x), new LuaCSFunction(set_x)),
			new LuaField("y", new LuaCSFunction(get_y), new LuaCSFunction(set_y)),
		};
		// Registration is keyed by the same dotted name the error messages and GetNetObjectSelf
		// calls use, so the three must stay in step if the type is renamed.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSPoint2D", typeof(WELRODEX.CSPoint2D), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSPoint2D(IntPtr L)
	{
		// The overload is chosen by argument count alone: New(1.5, 2) has count 2 and builds from
		// both numbers, New() has count 0 and uses the default constructor, and New(1) has count 1
		// and raises an error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			double arg0 = LuaScriptMgr.GetNumber(L, 1);
			double arg1 = LuaScriptMgr.GetNumber(L, 2);
			WELRODEX.CSPoint2D obj = new WELRODEX.CSPoint2D(arg0, arg1);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 0)
		{
			LuaScriptMgr.PushValue(L, new WELRODEX.CSPoint2D());
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 below is
			// only there to satisfy the compiler.
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSPoint2D.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_x(IntPtr L)
	{
		// Slot 1 is the object being indexed. A null result means no C# point is attached to it.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A plain table with no attached point gets an unknown-member message; nil or any
			// other type gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		WELRODEX.CSPoint2D va = (WELRODEX.CSPoint2D)obj;
		LuaScriptMgr.Push(L, va.x);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_y(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		WELRODEX.CSPoint2D va = (WELRODEX.CSPoint2D)obj;
		// Shares the same null-object checks as get_x, differing only in the field read and the
		// message text.
		LuaScriptMgr.Push(L, va.y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_x(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		WELRODEX.CSPoint2D va = (WELRODEX.CSPoint2D)obj;
		// For a field assignment the new value sits in slot 3, after the object in slot 1 and the
		// key in slot 2.
		va.x = (double)LuaScriptMgr.GetNumber(L, 3);
		// If the point is a value type, the cast above unboxes a copy, so without this write-back
		// the assignment would not reach the Lua-side object.
		LuaScriptMgr.SetValueObject(L, 1, va);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_y(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		WELRODEX.CSPoint2D va = (WELRODEX.CSPoint2D)obj;
		// Same slot layout and write-back as set_x.
		va.y = (double)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, va);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		// When slot 1 carries no point, for example when the library table itself is printed, a
		// fixed label is pushed instead of calling ToString.
		if (obj != null)
		{
			LuaScriptMgr.Push(L, obj.ToString());
		}
		else
		{
			LuaScriptMgr.Push(L, "Table: WELRODEX.CSPoint2D");
		}

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Distance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The point named as self comes from slot 1 and the other point from slot 2, so Lua calls
		// this as p:Distance(q).
		WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPoint2D");
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		double o = obj.Distance(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DistanceSqr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPoint2D");
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		double o = obj.DistanceSqr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Rotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		// Static member: the point is read from slot 1 and the number from slot 2, and a new point
		// is pushed as the result.
		WELRODEX.CSPoint2D o = WELRODEX.CSPoint2D.Rotate(arg0, arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MidPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		// Static, so both points are plain arguments, as in CSPoint2D.MidPoint(a, b), not a method
		// call on a.
		WELRODEX.CSPoint2D o = WELRODEX.CSPoint2D.MidPoint(arg0, arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsEqual(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		bool o = WELRODEX.CSPoint2D.IsEqual(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Normalize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPoint2D");
		// Normalize changes the point in place and returns nothing, so the updated value is passed
		// back to slot 1 and the callback pushes no result.
		obj.Normalize();
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Length(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPoint2D");
		double o = obj.Length();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Add(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		// Lua passes both operands of + to __add. Both are read as points, and the sum is pushed
		// as a new point.
		WELRODEX.CSPoint2D o = arg0 + arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Sub(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		WELRODEX.CSPoint2D o = arg0 - arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Mul(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		// The point is read from slot 1 and the number from slot 2, so this handles p * 2, with
		// the point on the left.
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		WELRODEX.CSPoint2D o = arg0 * arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Div(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		// Read the same way as Lua_Mul: the point comes first and the divisor second.
		WELRODEX.CSPoint2D o = arg0 / arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are read with GetVarObject, not the type-checked GetNetObject, and
		// compared with the point type's == operator.
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetVarObject(L, 1);
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetVarObject(L, 2);
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// The point-to-point check comes first so that the typed Equals overload is used when both
		// arguments are points. Any other second argument falls to the object overload below.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(WELRODEX.CSPoint2D), typeof(WELRODEX.CSPoint2D)))
		{
			WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetVarObject(L, 1);
			WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetLuaObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(WELRODEX.CSPoint2D), typeof(object)))
		{
			WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetVarObject(L, 1);
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached on any count other than two, or when slot 1 is not a point.
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSPoint2D.Equals");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Exposes the C# hash code as a Lua number.
		WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPoint2D");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AngleBetween(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSPoint2D));
		WELRODEX.CSPoint2D arg1 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
		// Static: both points are plain arguments, and the resulting number is pushed unchanged.
		double o = WELRODEX.CSPoint2D.AngleBetween(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsZero(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPoint2D");
		// Instance-style: the point comes from slot 1, and a Lua boolean is pushed.
		bool o = obj.IsZero();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike Lua_ToString, this path checks the argument count and requires slot 1 to be a
		// point.
		WELRODEX.CSPoint2D obj = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPoint2D");
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
