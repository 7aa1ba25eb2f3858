/*
 * Exposes CSCTestConf objects to Lua scripts. Register hands LuaScriptMgr two tables: one with two
 * static functions, and one with nine named fields, each paired with a getter and a setter
 * callback. Every callback receives only the Lua state pointer and finds the target object in
 * stack slot 1. A getter pushes a field value; a setter stores a value read from slot 3. Getters
 * and setters share one guard that raises a Lua error when slot 1 yields no object, and the cached
 * classType field backs GetClassType.
 */
using System;
using LuaInterface;

public class CSCTestConfWrap
{
	public static void Register(IntPtr L)
	{
		// The names in this array are what Lua code calls on the CSCTestConf table, so renaming an
		// entry changes the script-facing API even though the C# callback stays the same.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCTestConf),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds a Lua-visible member name to its getter and setter. The same string is
		// repeated inside both callbacks' error messages, so a rename must touch all three places.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("unitBornPos1x", get_unitBornPos1x, set_unitBornPos1x),
			new LuaField("unitBornPos1y", get_unitBornPos1y, set_unitBornPos1y),
			new LuaField("unitBornPos2x", get_unitBornPos2x, set_unitBornPos2x),
			new LuaField("unitBornPos2y", get_unitBornPos2y, set_unitBornPos2y),
			new LuaField("outbuilding_pos", get_outbuilding_pos, set_outbuilding_pos),
			new LuaField("unitBornPoses", get_unitBornPoses, set_unitBornPoses),
			new LuaField("default_skill_tolerant", get_default_skill_tolerant, set_default_skill_tolerant),
			new LuaField("navMinDist", get_navMinDist, set_navMinDist),
			new LuaField("navMinTransferDist", get_navMinTransferDist, set_navMinTransferDist),
		};

		// Registers the wrapper under the global name CSCTestConf for the C# type CSCTestConf,
		// passing object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCTestConf", typeof(CSCTestConf), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCSCTestConf(IntPtr L)
	{
		// The constructor accepts no arguments. lua_gettop returns the number of values on the
		// stack, so CSCTestConf.New() gives 0 and takes the branch below, while CSCTestConf.New(1)
		// gives 1 and reaches the error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCTestConf obj = new CSCTestConf();
			// The new instance is pushed onto the Lua stack, and returning 1 tells Lua that one
			// result is there.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCTestConf.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type cached in classType rather than evaluating typeof on every call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_unitBornPos1x(IntPtr L)
	{
		// Slot 1 holds the receiver, so for obj.unitBornPos1x in Lua it is the wrapped object.
		// When GetLuaObject yields null, the cast keeps it null and the block below chooses an
		// error message.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			// The message depends on the Lua type of the receiver: a plain table is reported as
			// lacking the member, and any other type is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos1x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos1x on a nil value");
			}
		}

		// The Push overload is chosen at compile time from the field's declared type, so changing
		// that type in CSCTestConf changes what scripts receive.
		LuaScriptMgr.Push(L, obj.unitBornPos1x);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_unitBornPos1y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos1y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos1y on a nil value");
			}
		}

		// Same guard and push sequence as get_unitBornPos1x; only the member name in the messages
		// and the field read differ.
		LuaScriptMgr.Push(L, obj.unitBornPos1y);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_unitBornPos2x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos2x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos2x on a nil value");
			}
		}

		// Same pattern again, reading unitBornPos2x.
		LuaScriptMgr.Push(L, obj.unitBornPos2x);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_unitBornPos2y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos2y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos2y on a nil value");
			}
		}

		// Same pattern again, reading unitBornPos2y.
		LuaScriptMgr.Push(L, obj.unitBornPos2y);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_outbuilding_pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name outbuilding_pos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index outbuilding_pos on a nil value");
			}
		}

		// PushArray is used here instead of Push because outbuilding_pos is handed to Lua through
		// LuaScriptMgr's array path.
		LuaScriptMgr.PushArray(L, obj.outbuilding_pos);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_unitBornPoses(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPoses");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPoses on a nil value");
			}
		}

		// Like outbuilding_pos, this array field goes through PushArray rather than Push.
		LuaScriptMgr.PushArray(L, obj.unitBornPoses);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_default_skill_tolerant(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name default_skill_tolerant");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index default_skill_tolerant on a nil value");
			}
		}

		// Scalar field, so the plain Push overload matching its declared type is used.
		LuaScriptMgr.Push(L, obj.default_skill_tolerant);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_navMinDist(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name navMinDist");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index navMinDist on a nil value");
			}
		}

		// Scalar push of navMinDist after the shared receiver guard.
		LuaScriptMgr.Push(L, obj.navMinDist);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_navMinTransferDist(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name navMinTransferDist");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index navMinTransferDist on a nil value");
			}
		}

		// Scalar push of navMinTransferDist; returning 1 reports the single pushed result.
		LuaScriptMgr.Push(L, obj.navMinTransferDist);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_unitBornPos1x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos1x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos1x on a nil value");
			}
		}

		// Setters read the new value from stack slot 3. Slot 1 is the receiver and slot 2 is left
		// unread, so the member name is not checked here. Returning 0 means nothing is pushed back
		// to Lua.
		obj.unitBornPos1x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_unitBornPos1y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos1y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos1y on a nil value");
			}
		}

		// Same setter pattern: the guard on slot 1 runs first, then the number in slot 3 is
		// stored.
		obj.unitBornPos1y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_unitBornPos2x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos2x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos2x on a nil value");
			}
		}

		// Stores the number from slot 3 into unitBornPos2x.
		obj.unitBornPos2x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_unitBornPos2y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPos2y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPos2y on a nil value");
			}
		}

		// Stores the number from slot 3 into unitBornPos2y.
		obj.unitBornPos2y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_outbuilding_pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name outbuilding_pos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index outbuilding_pos on a nil value");
			}
		}

		// GetArrayObject<WELRODEX.CSPoint2D> converts the value in slot 3 to an array of that
		// element type. The assignment replaces the field's array reference as a whole, so nothing
		// is written into the previous array.
		obj.outbuilding_pos = LuaScriptMgr.GetArrayObject<WELRODEX.CSPoint2D>(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_unitBornPoses(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitBornPoses");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitBornPoses on a nil value");
			}
		}

		// Same array conversion as set_outbuilding_pos; the whole array reference is replaced.
		obj.unitBornPoses = LuaScriptMgr.GetArrayObject<WELRODEX.CSPoint2D>(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_default_skill_tolerant(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name default_skill_tolerant");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index default_skill_tolerant on a nil value");
			}
		}

		// Numeric setter; the slot-3 value is stored without any range check.
		obj.default_skill_tolerant = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_navMinDist(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name navMinDist");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index navMinDist on a nil value");
			}
		}

		// Stores slot 3 into navMinDist with no range check.
		obj.navMinDist = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_navMinTransferDist(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf obj = (CSCTestConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name navMinTransferDist");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index navMinTransferDist on a nil value");
			}
		}

		// Stores slot 3 into navMinTransferDist; returns 0 since a setter yields no results.
		obj.navMinTransferDist = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Static field initializers run before the first static member access, so classType is already
	/// set when GetClassType is first called from Lua.
	/// </summary>
	static Type classType = typeof(CSCTestConf);
}
