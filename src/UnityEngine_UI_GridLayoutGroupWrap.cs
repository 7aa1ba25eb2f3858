/*
 * Lets Lua scripts construct, inspect and configure Unity's GridLayoutGroup. Register exposes the
 * four layout-pass methods, a constructor, a type accessor, equality, and four read-write fields
 * for cell size, spacing and the row or column constraint. Getters and setters resolve the group
 * from stack slot 1 and raise a Lua error naming the field when none is found; setters take the
 * new value from slot 3. Each callback returns how many values it pushed.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroupWrap
{
	static Type classType = typeof(UnityEngine.UI.GridLayoutGroup);

	public static void Register(IntPtr L)
	{
		// Entries map Lua names to the callbacks below; the four layout methods mirror the group's
		// horizontal and vertical layout passes.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
			new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
			new LuaMethod("SetLayoutHorizontal", SetLayoutHorizontal),
			new LuaMethod("SetLayoutVertical", SetLayoutVertical),
			new LuaMethod("New", _CreateGridLayoutGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// All four fields pair a getter with a setter, so each is writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("cellSize", get_cellSize, set_cellSize),
			new LuaField("spacing", get_spacing, set_spacing),
			new LuaField("constraint", get_constraint, set_constraint),
			new LuaField("constraintCount", get_constraintCount, set_constraintCount),
		};

		// LayoutGroup, passed last, is the type GridLayoutGroup derives from.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.GridLayoutGroup", typeof(UnityEngine.UI.GridLayoutGroup), regs, fields, typeof(UnityEngine.UI.LayoutGroup));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGridLayoutGroup(IntPtr L)
	{
		// New takes no arguments and returns the new group as its single result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.GridLayoutGroup obj = new UnityEngine.UI.GridLayoutGroup();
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
	static int get_cellSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

		// A table in slot 1 yields the unknown-member message, and any other value that is not a
		// group yields the nil-index message. The same split is repeated in every accessor below.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cellSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellSize on a nil value");
			}
		}

		// cellSize is read from slot 3 as a Vector2, the width then height of each cell.
		obj.cellSize = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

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

		LuaScriptMgr.Push(L, obj.spacing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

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

		// spacing is also a Vector2 from slot 3: the horizontal and vertical gap between cells.
		obj.spacing = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_constraint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name constraint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index constraint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.constraint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_constraint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name constraint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index constraint on a nil value");
			}
		}

		// The constraint is fetched from slot 3 as a .NET object of the Constraint enum type and
		// unboxed by the cast.
		obj.constraint = (UnityEngine.UI.GridLayoutGroup.Constraint)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.GridLayoutGroup.Constraint));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_constraintCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name constraintCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index constraintCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.constraintCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_constraintCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name constraintCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index constraintCount on a nil value");
			}
		}

		// The Lua double is truncated toward zero, so with FixedColumnCount selected, assigning
		// 3.7 gives 3 columns.
		obj.constraintCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputHorizontal(IntPtr L)
	{
		// Each layout callback takes only self, e.g. grid:CalculateLayoutInputHorizontal(), and
		// returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridLayoutGroup");
		obj.CalculateLayoutInputHorizontal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridLayoutGroup");
		obj.CalculateLayoutInputVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutHorizontal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridLayoutGroup");
		obj.SetLayoutHorizontal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutVertical(IntPtr L)
	{
		// Only self is read, and 0 is returned since nothing is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.GridLayoutGroup obj = (UnityEngine.UI.GridLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridLayoutGroup");
		obj.SetLayoutVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Values that are not UnityEngine.Object become null through the as-cast, so comparing two
		// such values yields true under Unity's ==.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
