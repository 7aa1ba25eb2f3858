/*
 * Exposes CSCNeutralUnitDesc to Lua scripts through LuaInterface. Register builds a table of two
 * static functions and fourteen field accessors and hands it to LuaScriptMgr.RegisterLib under the
 * Lua name CSCNeutralUnitDesc. Each callback receives only the Lua state pointer and works
 * entirely through the Lua stack: slot 1 holds the wrapped object, and setters take the new value
 * from slot 3. Getters push one value and return 1, while setters push nothing and return 0. The
 * only state shared between calls is the cached Type in classType, and Register must run on a
 * state before scripts use the name.
 */
using System;
using LuaInterface;

public class CSCNeutralUnitDescWrap
{
	/// <summary>
	/// Held in a static so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(CSCNeutralUnitDesc);

	/// <summary>
	/// Call this once per Lua state before any script refers to CSCNeutralUnitDesc. It builds both
	/// arrays fresh on each call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// These are the static entries on the library table: New constructs an instance and
		// GetClassType returns the reflected Type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCNeutralUnitDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs the member name scripts write with a getter and a setter. The string
		// must match the member those callbacks actually touch, since nothing checks the pairing.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("mapid", get_mapid, set_mapid),
			new LuaField("order", get_order, set_order),
			new LuaField("resid", get_resid, set_resid),
			new LuaField("pos_x", get_pos_x, set_pos_x),
			new LuaField("pos_y", get_pos_y, set_pos_y),
			new LuaField("wave", get_wave, set_wave),
			new LuaField("gold", get_gold, set_gold),
			new LuaField("mine", get_mine, set_mine),
			new LuaField("kill_per", get_kill_per, set_kill_per),
			new LuaField("drop_per", get_drop_per, set_drop_per),
			new LuaField("rotate_x", get_rotate_x, set_rotate_x),
			new LuaField("rotate_y", get_rotate_y, set_rotate_y),
			new LuaField("rotate_z", get_rotate_z, set_rotate_z),
		};

		// This call binds the Lua name, the C# type and both tables together. Renaming the string
		// changes what scripts must write, but not which C# type is used.
		LuaScriptMgr.RegisterLib(L, "CSCNeutralUnitDesc", typeof(CSCNeutralUnitDesc), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute marks each callback as one native Lua code calls through the LuaCSFunction
	/// delegate type. This one is the Lua-side constructor CSCNeutralUnitDesc.New().
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCNeutralUnitDesc(IntPtr L)
	{
		// Counts the arguments on the Lua stack. A colon call, CSCNeutralUnitDesc:New(), passes
		// the library table as an argument, which makes the count 1 and takes the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCNeutralUnitDesc o = new CSCNeutralUnitDesc();
			// The new instance is pushed as the single value returned to Lua, which matches the
			// return of 1.
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			// Any argument count above zero raises this error instead of constructing an object.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCNeutralUnitDesc.New");
		}

		// Reports zero results to Lua if control reaches this point.
		return 0;
	}

	/// <summary>
	/// Ignores any arguments and pushes the cached Type as its one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for id. For a field read, stack slot 1 holds the value being indexed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// GetLuaObject resolves the slot-1 value to its C# object. The cast then throws
		// InvalidCastException if that object is some other C# type, while null passes through the
		// cast unchanged.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		// Null means slot 1 held no CSCNeutralUnitDesc, and the Lua type of that slot decides
		// which error text is raised.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A Lua table in slot 1 gets the unknown-member text; nil or any other value gets the
			// nil-index text.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Pushes the current id as the single result.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Same lookup and error handling as get_id, returning mapid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mapid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mapid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mapid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mapid);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_order(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name order");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index order on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.order);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning resid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.resid);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning pos_x. The error texts name pos_x, so messages identify which member
	/// was read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pos_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pos_x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pos_x on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pos_x);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning pos_y.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pos_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pos_y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pos_y on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pos_y);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning wave.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_wave(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wave");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wave on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wave);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning gold.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.gold);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning mine.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mine);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning kill_per.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kill_per(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name kill_per");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index kill_per on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.kill_per);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning drop_per.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_drop_per(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name drop_per");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index drop_per on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.drop_per);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning rotate_x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rotate_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotate_x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotate_x on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rotate_x);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning rotate_y.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rotate_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotate_y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotate_y on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rotate_y);
		return 1;
	}

	/// <summary>
	/// Same pattern, returning rotate_z, the last of the fourteen getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rotate_z(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotate_z");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotate_z on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rotate_z);
		return 1;
	}

	/// <summary>
	/// Setter for id. The target comes from slot 1, slot 2 is skipped, and the assigned value is
	/// read from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		// Target resolution and null handling match the getters, so reads and writes on a bad
		// target give the same error texts.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// The int cast truncates the Lua number toward zero: 7.9 becomes 7 and -2.5 becomes -2. A
		// number outside the int range gives an unspecified result under unchecked conversion.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns 0 because an assignment produces no values for Lua.
		return 0;
	}

	/// <summary>
	/// Same checks as set_id; mapid is truncated to int the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mapid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mapid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mapid on a nil value");
			}
		}

		obj.mapid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; order is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_order(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name order");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index order on a nil value");
			}
		}

		obj.order = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; resid is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resid on a nil value");
			}
		}

		obj.resid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks, but see the assignment below for how the value is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pos_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pos_x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pos_x on a nil value");
			}
		}

		// pos_x takes GetNumber's result with no int cast, unlike id, mapid, order, resid, wave,
		// gold and mine, so no truncation happens in this wrapper.
		obj.pos_x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; pos_y is stored without an int cast, like pos_x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pos_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pos_y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pos_y on a nil value");
			}
		}

		obj.pos_y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; wave is truncated toward zero, so 3.6 becomes 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_wave(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wave");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wave on a nil value");
			}
		}

		obj.wave = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; gold is truncated to int like id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gold on a nil value");
			}
		}

		obj.gold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; mine is truncated to int like id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mine on a nil value");
			}
		}

		obj.mine = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; kill_per is stored without an int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_kill_per(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name kill_per");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index kill_per on a nil value");
			}
		}

		// Assigned directly from slot 3, so a fractional value such as 0.25 is not cut to 0 here.
		obj.kill_per = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; drop_per is stored without an int cast, like kill_per.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_drop_per(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name drop_per");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index drop_per on a nil value");
			}
		}

		obj.drop_per = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; the three rotation setters all store slot 3 without an int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotate_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotate_x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotate_x on a nil value");
			}
		}

		obj.rotate_x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; rotate_y is stored without an int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotate_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotate_y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotate_y on a nil value");
			}
		}

		obj.rotate_y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same checks; rotate_z is the last of the fourteen setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotate_z(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotate_z");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotate_z on a nil value");
			}
		}

		// A zero-length or missing slot-3 value is left to GetNumber to handle, since this setter
		// does no type check of its own.
		obj.rotate_z = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
