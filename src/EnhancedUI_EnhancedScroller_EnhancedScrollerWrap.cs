/*
 * Exposes the EnhancedScroller component to Lua through tables of named callbacks that Register
 * hands to LuaScriptMgr.RegisterLib. After registration, Lua reads and writes of a listed field
 * run its get_ or set_ callback, and calls of a listed method run the matching static function.
 * Every callback gets the raw Lua state pointer, reads its inputs from the Lua stack by slot
 * number, converts them to C# types, then reads, assigns or calls on the scroller. It returns how
 * many values it pushed back. Setters for callback fields wrap a Lua function in a C# delegate
 * that keeps the function and the state pointer, so the scroller can call back into Lua later.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static tables and static callbacks. Nothing creates an instance, and each entry point
/// works purely from the Lua stack behind L.
/// </summary>
public class EnhancedUI_EnhancedScroller_EnhancedScrollerWrap
{
	/// <summary>
	/// Maps each method name visible from Lua to its static callback. Two entries are not scroller
	/// methods: New always raises a Lua error, and __eq is installed as the equality metamethod, so
	/// Lua's == on scroller values runs Lua_Eq.
	/// </summary>
	static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod("SetListItemTotalCount", SetListItemTotalCount),
		new LuaMethod("GetNumberOfCells", GetNumberOfCells),
		new LuaMethod("GetCellViewSize", GetCellViewSize),
		new LuaMethod("GetCellViewByIndex", GetCellViewByIndex),
		new LuaMethod("GetCellView", GetCellView),
		new LuaMethod("ReloadData", ReloadData),
		new LuaMethod("RefreshActiveCellViews", RefreshActiveCellViews),
		new LuaMethod("ClearRecycled", ClearRecycled),
		new LuaMethod("ToggleLoop", ToggleLoop),
		new LuaMethod("JumpToDataIndex", JumpToDataIndex),
		new LuaMethod("Snap", Snap),
		new LuaMethod("GetScrollPositionForCellViewIndex", GetScrollPositionForCellViewIndex),
		new LuaMethod("GetScrollPositionForDataIndex", GetScrollPositionForDataIndex),
		new LuaMethod("GetCellViewIndexAtPosition", GetCellViewIndexAtPosition),
		new LuaMethod("New", _CreateEnhancedUI_EnhancedScroller_EnhancedScroller),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Maps each property name visible from Lua to a getter and a setter, in that order. There are
	/// 33 entries. The last 9, from IsScrolling to ScrollRectSize, pass null as the setter, so this
	/// table gives them no write path from Lua. Six entries hold delegates and have setters that
	/// accept either a Lua function or a delegate object.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("scrollDirection", get_scrollDirection, set_scrollDirection),
		new LuaField("spacing", get_spacing, set_spacing),
		new LuaField("padding", get_padding, set_padding),
		new LuaField("snapping", get_snapping, set_snapping),
		new LuaField("snapVelocityThreshold", get_snapVelocityThreshold, set_snapVelocityThreshold),
		new LuaField("snapWatchOffset", get_snapWatchOffset, set_snapWatchOffset),
		new LuaField("snapJumpToOffset", get_snapJumpToOffset, set_snapJumpToOffset),
		new LuaField("snapCellCenterOffset", get_snapCellCenterOffset, set_snapCellCenterOffset),
		new LuaField("snapUseCellSpacing", get_snapUseCellSpacing, set_snapUseCellSpacing),
		new LuaField("snapTweenType", get_snapTweenType, set_snapTweenType),
		new LuaField("snapTweenTime", get_snapTweenTime, set_snapTweenTime),
		new LuaField("cellViewVisibilityChanged", get_cellViewVisibilityChanged, set_cellViewVisibilityChanged),
		new LuaField("scrollerScrolled", get_scrollerScrolled, set_scrollerScrolled),
		new LuaField("scrollerSnapped", get_scrollerSnapped, set_scrollerSnapped),
		new LuaField("scrollerScrollingChanged", get_scrollerScrollingChanged, set_scrollerScrollingChanged),
		new LuaField("scrollerTweeningChanged", get_scrollerTweeningChanged, set_scrollerTweeningChanged),
		new LuaField("mItemCountPerRow", get_mItemCountPerRow, set_mItemCountPerRow),
		new LuaField("cellViewPrefab", get_cellViewPrefab, set_cellViewPrefab),
		new LuaField("OnCellChangeCallback", get_OnCellChangeCallback, set_OnCellChangeCallback),
		new LuaField("ScrollPosition", get_ScrollPosition, set_ScrollPosition),
		new LuaField("Loop", get_Loop, set_Loop),
		new LuaField("ScrollbarVisibility", get_ScrollbarVisibility, set_ScrollbarVisibility),
		new LuaField("Velocity", get_Velocity, set_Velocity),
		new LuaField("LinearVelocity", get_LinearVelocity, set_LinearVelocity),
		new LuaField("IsScrolling", get_IsScrolling, null),
		new LuaField("IsTweening", get_IsTweening, null),
		new LuaField("StartCellViewIndex", get_StartCellViewIndex, null),
		new LuaField("EndCellViewIndex", get_EndCellViewIndex, null),
		new LuaField("StartDataIndex", get_StartDataIndex, null),
		new LuaField("EndDataIndex", get_EndDataIndex, null),
		new LuaField("NumberOfCells", get_NumberOfCells, null),
		new LuaField("ScrollRect", get_ScrollRect, null),
		new LuaField("ScrollRectSize", get_ScrollRectSize, null),
	};

	/// <summary>
	/// Cached once and pushed by GetClassType, so Lua can get the System.Type without a new typeof
	/// each call.
	/// </summary>
	static Type classType = typeof(EnhancedUI.EnhancedScroller.EnhancedScroller);

	/// <summary>
	/// Must run on a Lua state before any script indexes the type, because only here are the
	/// methods and fields arrays handed to the Lua side.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The string is the dotted name scripts use to reach the type. The last argument names
		// MonoBehaviour as the registered base type.
		LuaScriptMgr.RegisterLib(L, "EnhancedUI.EnhancedScroller.EnhancedScroller", typeof(EnhancedUI.EnhancedScroller.EnhancedScroller), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to the name New in the methods table. It always raises a Lua error with a fixed
	/// message, so scripts cannot build a scroller with New and must get one from an existing
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEnhancedUI_EnhancedScroller_EnhancedScroller(IntPtr L)
	{
		// Raises a Lua error carrying this message rather than returning normally, so the script
		// sees a failed call.
		LuaDLL.luaL_error(L, "EnhancedUI.EnhancedScroller.EnhancedScroller class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Takes no stack arguments and pushes exactly one value, the cached System.Type, which is why
	/// it returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Runs when Lua reads scroller.scrollDirection. Slot 1 holds the indexed value. It pushes the
	/// current ScrollDirectionEnum and returns 1 for one result. The getters below all follow this
	/// shape and differ only in the member read and the Push overload chosen by that member's type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollDirection(IntPtr L)
	{
		// Slot 1 is the value on the left of the dot in Lua. GetLuaObject resolves it to the C#
		// object it wraps, or to null when nothing is wrapped.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// An explicit cast throws InvalidCastException if slot 1 wraps an object of some other
		// class. Only a null result reaches the check below.
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		// Picks between two error messages, so a script author can tell a bad member lookup on a
		// table from indexing a nil value.
		if (obj == null)
		{
			// Reads the raw Lua type of slot 1 again, because the null object alone cannot show
			// what the script passed.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A Lua table in slot 1 means the script indexed a plain table rather than a wrapped
			// scroller, so the error reports an unknown member.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollDirection");
			}
			else
			{
				// Any other non-wrapped value, most often nil, gets the nil-index message that
				// names the field.
				LuaDLL.luaL_error(L, "attempt to index scrollDirection on a nil value");
			}
		}

		// Push is picked by overload from the member's static type, here the ScrollDirectionEnum
		// that set_scrollDirection also converts.
		LuaScriptMgr.Push(L, obj.scrollDirection);
		return 1;
	}

	/// <summary>
	/// Reads the float set by set_spacing. A Lua script sees it as an ordinary number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spacing on a nil value");
			}
		}

		// The float widens to a Lua number with no loss, so a value written by set_spacing reads
		// back as that same float.
		LuaScriptMgr.Push(L, obj.spacing);
		return 1;
	}

	/// <summary>
	/// Reads the RectOffset held in padding. It uses PushObject instead of Push, unlike the number
	/// and flag getters around it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_padding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index padding on a nil value");
			}
		}

		// PushObject puts the RectOffset itself on the stack. Changes a script then makes through
		// that wrapped object act on whatever padding currently refers to.
		LuaScriptMgr.PushObject(L, obj.padding);
		return 1;
	}

	/// <summary>
	/// Reads the snapping flag, the same bool that set_snapping writes from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapping);
		return 1;
	}

	/// <summary>
	/// Reads snapVelocityThreshold, a float field with a matching setter that narrows the Lua
	/// double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapVelocityThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapVelocityThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapVelocityThreshold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapVelocityThreshold);
		return 1;
	}

	/// <summary>
	/// Reads snapWatchOffset, another float pushed back as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapWatchOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapWatchOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapWatchOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapWatchOffset);
		return 1;
	}

	/// <summary>
	/// Reads snapJumpToOffset. Its setter also narrows a double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapJumpToOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapJumpToOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapJumpToOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapJumpToOffset);
		return 1;
	}

	/// <summary>
	/// Reads snapCellCenterOffset as a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapCellCenterOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapCellCenterOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapCellCenterOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapCellCenterOffset);
		return 1;
	}

	/// <summary>
	/// Reads the snapUseCellSpacing flag, written by GetBoolean in its setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapUseCellSpacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapUseCellSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapUseCellSpacing on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapUseCellSpacing);
		return 1;
	}

	/// <summary>
	/// Reads snapTweenType, the same TweenType enum that JumpToDataIndex takes as its fifth
	/// argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapTweenType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapTweenType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapTweenType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapTweenType);
		return 1;
	}

	/// <summary>
	/// Reads snapTweenTime as a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapTweenTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapTweenTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapTweenTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.snapTweenTime);
		return 1;
	}

	/// <summary>
	/// Reads the cellViewVisibilityChanged delegate. If a Lua function was assigned earlier, this
	/// pushes the C# wrapper lambda made in the setter, not the original Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellViewVisibilityChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellViewVisibilityChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellViewVisibilityChanged on a nil value");
			}
		}

		// Pushes whatever delegate the field holds, including a wrapper built by
		// set_cellViewVisibilityChanged.
		LuaScriptMgr.Push(L, obj.cellViewVisibilityChanged);
		return 1;
	}

	/// <summary>
	/// Reads the scrollerScrolled delegate. As with the other delegate getters, a Lua-assigned
	/// handler comes back as its C# wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerScrolled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerScrolled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerScrolled on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scrollerScrolled);
		return 1;
	}

	/// <summary>
	/// Reads the scrollerSnapped delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerSnapped(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerSnapped");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerSnapped on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scrollerSnapped);
		return 1;
	}

	/// <summary>
	/// Reads the scrollerScrollingChanged delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerScrollingChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerScrollingChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerScrollingChanged on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scrollerScrollingChanged);
		return 1;
	}

	/// <summary>
	/// Reads the scrollerTweeningChanged delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerTweeningChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerTweeningChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerTweeningChanged on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scrollerTweeningChanged);
		return 1;
	}

	/// <summary>
	/// Reads mItemCountPerRow. Its setter truncates Lua numbers to int, so a fractional value
	/// written from Lua reads back whole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mItemCountPerRow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mItemCountPerRow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mItemCountPerRow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mItemCountPerRow);
		return 1;
	}

	/// <summary>
	/// Reads cellViewPrefab, the EnhancedScrollerCellView that set_cellViewPrefab resolves with
	/// GetUnityObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellViewPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellViewPrefab");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellViewPrefab on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cellViewPrefab);
		return 1;
	}

	/// <summary>
	/// Reads OnCellChangeCallback, the delegate that takes two ints and a Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCellChangeCallback(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnCellChangeCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnCellChangeCallback on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OnCellChangeCallback);
		return 1;
	}

	/// <summary>
	/// Reads ScrollPosition as a float. Its setter narrows the Lua double before assigning.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScrollPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScrollPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScrollPosition);
		return 1;
	}

	/// <summary>
	/// Reads the Loop flag. Lua can also flip it through the ToggleLoop method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Loop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Loop);
		return 1;
	}

	/// <summary>
	/// Reads ScrollbarVisibility as a ScrollbarVisibilityEnum value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollbarVisibility(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScrollbarVisibility");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScrollbarVisibility on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScrollbarVisibility);
		return 1;
	}

	/// <summary>
	/// Reads Velocity, which set_Velocity fills from a Lua value through GetVector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Velocity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Velocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Velocity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Velocity);
		return 1;
	}

	/// <summary>
	/// Reads LinearVelocity as a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LinearVelocity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LinearVelocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LinearVelocity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LinearVelocity);
		return 1;
	}

	/// <summary>
	/// Reads IsScrolling. It has no setter in the fields table, so scripts can only observe it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsScrolling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsScrolling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsScrolling on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsScrolling);
		return 1;
	}

	/// <summary>
	/// Reads IsTweening, also listed with a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsTweening(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsTweening");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsTweening on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsTweening);
		return 1;
	}

	/// <summary>
	/// Reads StartCellViewIndex, read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartCellViewIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartCellViewIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartCellViewIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StartCellViewIndex);
		return 1;
	}

	/// <summary>
	/// Reads EndCellViewIndex, read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndCellViewIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EndCellViewIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EndCellViewIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EndCellViewIndex);
		return 1;
	}

	/// <summary>
	/// Reads StartDataIndex, read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartDataIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartDataIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartDataIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StartDataIndex);
		return 1;
	}

	/// <summary>
	/// Reads EndDataIndex, read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndDataIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EndDataIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EndDataIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EndDataIndex);
		return 1;
	}

	/// <summary>
	/// Reads the NumberOfCells property. It is a separate entry from the GetNumberOfCells method,
	/// which Lua calls with colon syntax.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NumberOfCells(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NumberOfCells");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NumberOfCells on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.NumberOfCells);
		return 1;
	}

	/// <summary>
	/// Reads ScrollRect and pushes the object it returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScrollRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScrollRect on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScrollRect);
		return 1;
	}

	/// <summary>
	/// Reads ScrollRectSize, the last of the read-only entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollRectSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScrollRectSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScrollRectSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScrollRectSize);
		return 1;
	}

	/// <summary>
	/// Runs when Lua assigns scroller.scrollDirection. Slot 1 is the scroller and slot 3 is the new
	/// value, matching Lua's __newindex order of object, key, value. It returns 0 because it pushes
	/// nothing. The setters below use the same slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollDirection(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollDirection");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollDirection on a nil value");
			}
		}

		// GetNetObject must turn slot 3 into a ScrollDirectionEnum. The cast unboxes the result,
		// so it has to come back as that exact enum type.
		obj.scrollDirection = (EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum));
		return 0;
	}

	/// <summary>
	/// Assigns spacing from a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spacing on a nil value");
			}
		}

		// Lua numbers are doubles, and the cast narrows to float, so 0.1 is stored as the nearest
		// float value rather than exactly.
		obj.spacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns padding from a wrapped RectOffset in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_padding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index padding on a nil value");
			}
		}

		// The field receives the converted RectOffset reference that GetNetObject returns for slot
		// 3.
		obj.padding = (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RectOffset));
		return 0;
	}

	/// <summary>
	/// Assigns the snapping flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapping on a nil value");
			}
		}

		// GetBoolean converts slot 3 into the bool stored in snapping.
		obj.snapping = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapVelocityThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapVelocityThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapVelocityThreshold on a nil value");
			}
		}

		// Same narrowing from the Lua double as spacing.
		obj.snapVelocityThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapWatchOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapWatchOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapWatchOffset on a nil value");
			}
		}

		// Narrows the Lua double to float before storing snapWatchOffset.
		obj.snapWatchOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapJumpToOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapJumpToOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapJumpToOffset on a nil value");
			}
		}

		// Narrows the Lua double to float before storing snapJumpToOffset.
		obj.snapJumpToOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapCellCenterOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapCellCenterOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapCellCenterOffset on a nil value");
			}
		}

		// Narrows the Lua double to float before storing snapCellCenterOffset.
		obj.snapCellCenterOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapUseCellSpacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapUseCellSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapUseCellSpacing on a nil value");
			}
		}

		// Converts slot 3 with GetBoolean before storing snapUseCellSpacing.
		obj.snapUseCellSpacing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapTweenType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapTweenType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapTweenType on a nil value");
			}
		}

		// Converts slot 3 to the TweenType enum through GetNetObject, like scrollDirection.
		obj.snapTweenType = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapTweenTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name snapTweenTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index snapTweenTime on a nil value");
			}
		}

		// snapTweenTime gets the same double-to-float narrowing.
		obj.snapTweenTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns the cellViewVisibilityChanged delegate. It takes either a Lua function, which it
	/// wraps, or any other value, which it converts straight to the delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellViewVisibilityChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellViewVisibilityChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellViewVisibilityChanged on a nil value");
			}
		}

		// Checks the raw Lua type of the value, because a Lua function cannot be cast to a C#
		// delegate and needs a wrapper.
		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			// The non-function path also handles a delegate object that came from C#. GetNetObject
			// does the conversion, and the cast needs the result to be a
			// CellViewVisibilityChangedDelegate.
			obj.cellViewVisibilityChanged = (EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate));
		}
		else
		{
			// Takes a LuaFunction reference to slot 3. The lambda below captures it, so the Lua
			// function stays reachable for as long as the scroller keeps the delegate.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapper matches the delegate's one-argument shape. It also captures L from this
			// setter call, so the callback pushes onto that same Lua state when it runs.
			obj.cellViewVisibilityChanged = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0) =>
			{
				// Each time the scroller calls the delegate, the wrapper hands a closure to
				// LuaDelegateColletor.AddFuncDelegate instead of calling func itself. When that
				// closure runs is up to LuaDelegateColletor.
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					// BeginPCall returns a stack position, and the same value goes to PCall and
					// EndPCall so the call works against one stack frame.
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					// The 1 matches the single value pushed just before, the cell view passed to
					// the delegate.
					func.PCall(top, 1);
					func.EndPCall(top);}
				);
			};
		}

		return 0;
	}

	/// <summary>
	/// Assigns scrollerScrolled. The Lua function gets the scroller, a Vector2 and a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerScrolled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerScrolled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerScrolled on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.scrollerScrolled = (EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate));
		}
		else
		{
			// Keeps a LuaFunction reference for the wrapper below.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Matches the three-parameter ScrollerScrolledDelegate and forwards the parameters in
			// order as Lua arguments.
			obj.scrollerScrolled = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.Push(L, param1);
					LuaScriptMgr.Push(L, param2);
					// The 3 equals the three pushes: the scroller, the Vector2 and the float.
					func.PCall(top, 3);
					func.EndPCall(top);}
				);
			};
		}

		return 0;
	}

	/// <summary>
	/// Assigns scrollerSnapped. The Lua function gets the scroller and two ints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerSnapped(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerSnapped");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerSnapped on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.scrollerSnapped = (EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The two int parameters pass through unchanged as Lua numbers after the scroller.
			obj.scrollerSnapped = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.Push(L, param1);
					LuaScriptMgr.Push(L, param2);
					// The 3 again matches the pushed scroller and two ints.
					func.PCall(top, 3);
					func.EndPCall(top);}
				);
			};
		}

		return 0;
	}

	/// <summary>
	/// Assigns scrollerScrollingChanged. The Lua function gets the scroller and a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerScrollingChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerScrollingChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerScrollingChanged on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.scrollerScrollingChanged = (EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// A two-parameter wrapper for the scroller and the bool.
			obj.scrollerScrollingChanged = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.Push(L, param1);
					// The 2 matches the scroller and the bool pushed above.
					func.PCall(top, 2);
					func.EndPCall(top);}
				);
			};
		}

		return 0;
	}

	/// <summary>
	/// Assigns scrollerTweeningChanged, which has the same scroller-and-bool shape as
	/// scrollerScrollingChanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerTweeningChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollerTweeningChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollerTweeningChanged on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.scrollerTweeningChanged = (EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// A two-parameter wrapper for the scroller and the bool.
			obj.scrollerTweeningChanged = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.Push(L, param1);
					// The 2 matches the two values pushed.
					func.PCall(top, 2);
					func.EndPCall(top);}
				);
			};
		}

		return 0;
	}

	/// <summary>
	/// Assigns mItemCountPerRow from a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mItemCountPerRow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mItemCountPerRow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mItemCountPerRow on a nil value");
			}
		}

		// The cast to int truncates toward zero, so 3.9 becomes 3 and -1.5 becomes -1. A double
		// outside the int range gives a result C# does not specify.
		obj.mItemCountPerRow = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns cellViewPrefab. Unlike padding, it resolves slot 3 with GetUnityObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellViewPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellViewPrefab");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellViewPrefab on a nil value");
			}
		}

		// GetUnityObject is asked for an EnhancedScrollerCellView, and the cast requires the
		// result to be one.
		obj.cellViewPrefab = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)LuaScriptMgr.GetUnityObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView));
		return 0;
	}

	/// <summary>
	/// Assigns OnCellChangeCallback. The Lua function gets two ints and a Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnCellChangeCallback(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnCellChangeCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnCellChangeCallback on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.OnCellChangeCallback = (EnhancedUI.EnhancedScroller.OnCellChangeDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.OnCellChangeDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Unlike the other delegate setters, the first two parameters are ints rather than the
			// scroller, so the Lua function does not get the scroller unless it captured it
			// itself.
			obj.OnCellChangeCallback = (int param0, int param1, UnityEngine.Transform param2) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.Push(L, param1);
					LuaScriptMgr.Push(L, param2);
					// The 3 covers the two ints and the Transform.
					func.PCall(top, 3);
					func.EndPCall(top);}
				);
			};
		}

		return 0;
	}

	/// <summary>
	/// Assigns ScrollPosition after narrowing the Lua double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScrollPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScrollPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScrollPosition on a nil value");
			}
		}

		obj.ScrollPosition = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns Loop from the boolean in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Loop on a nil value");
			}
		}

		obj.Loop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns ScrollbarVisibility. GetNetObject must yield a ScrollbarVisibilityEnum for the
	/// unboxing cast to work.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScrollbarVisibility(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScrollbarVisibility");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScrollbarVisibility on a nil value");
			}
		}

		obj.ScrollbarVisibility = (EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollbarVisibilityEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollbarVisibilityEnum));
		return 0;
	}

	/// <summary>
	/// Assigns Velocity from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Velocity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Velocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Velocity on a nil value");
			}
		}

		// GetVector2 builds the Vector2 from the Lua value in slot 3.
		obj.Velocity = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns LinearVelocity with the usual double-to-float narrowing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LinearVelocity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LinearVelocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LinearVelocity on a nil value");
			}
		}

		obj.LinearVelocity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Lua calls it as scroller:SetListItemTotalCount(count, flag). The colon puts the scroller in
	/// slot 1 and the two arguments in slots 2 and 3. The methods below all use slot 1 for the
	/// scroller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetListItemTotalCount(IntPtr L)
	{
		// Requires exactly 3 stack values. A call that leaves out the flag, or passes extras,
		// fails this check and never reaches the scroller.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetUnityObjectSelf resolves slot 1 as the receiver. The type name string is given to it
		// so it can report a mismatch in terms a script author knows.
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		// The count goes through the same truncating int cast, so 10.7 arrives as 10.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetListItemTotalCount(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Needs only the receiver, so the expected count is 1. It pushes one int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNumberOfCells(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		int o = obj.GetNumberOfCells();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes an int from slot 2, truncated from the Lua number, and returns the size as a single
	/// float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellViewSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Single o = obj.GetCellViewSize(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes an index from slot 2 and pushes the EnhancedScrollerCellView the scroller returns for
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellViewByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView o = obj.GetCellViewByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 must resolve through GetUnityObject to an EnhancedScrollerCellView. The cell view the
	/// scroller returns for it is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView arg0 = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)LuaScriptMgr.GetUnityObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView));
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView o = obj.GetCellView(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Has no arguments besides the receiver and pushes nothing, hence the count of 1 and the 0
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReloadData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		obj.ReloadData();
		return 0;
	}

	/// <summary>
	/// Same no-argument shape as ReloadData: only the receiver, no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshActiveCellViews(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		obj.RefreshActiveCellViews();
		return 0;
	}

	/// <summary>
	/// Same no-argument shape again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearRecycled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		obj.ClearRecycled();
		return 0;
	}

	/// <summary>
	/// Flips the scroller's Loop state. The Loop field also lets scripts set it to a chosen value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToggleLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		obj.ToggleLoop();
		return 0;
	}

	/// <summary>
	/// The widest call in the file. It needs 8 stack values: the receiver, then the index, two
	/// floats, a bool, a TweenType, a float and a completion callback. Lua must pass all seven
	/// arguments, including nil for an unused callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpToDataIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		// The data index, truncated toward zero from the Lua number.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		// Slot 6 must convert to TweenType through GetNetObject, like snapTweenType.
		EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)LuaScriptMgr.GetNetObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		// Starts as null, so the branches below choose between a converted value and a wrapper.
		System.Action arg6 = null;
		LuaTypes funcType6 = LuaDLL.lua_type_32(L, 8);

		// Any value in slot 8 that is not a Lua function goes through GetNetObject as a
		// System.Action, which is how a C# delegate or nil reaches JumpToDataIndex.
		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			 arg6 = (System.Action)LuaScriptMgr.GetNetObject(L, 8, typeof(System.Action));
		}
		else
		{
			// Unlike the field setters, it uses GetLuaFunction here rather than ToLuaFunction to
			// get the reference.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 8);
			// The wrapper has no parameters, matching System.Action. When the scroller calls it,
			// it passes func to LuaDelegateColletor.AddLuaFunc and does not call it here.
			arg6 = () =>
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		// Arguments are passed in slot order, slots 2 to 8, to the seven parameters.
		obj.JumpToDataIndex(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// Only the receiver is read, and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Snap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		obj.Snap();
		return 0;
	}

	/// <summary>
	/// Takes an int and a CellViewPositionEnum from slots 2 and 3 and pushes the float position the
	/// scroller computes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScrollPositionForCellViewIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum arg1 = (EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum));
		float o = obj.GetScrollPositionForCellViewIndex(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same argument shape as GetScrollPositionForCellViewIndex, but slot 2 is passed to the
	/// data-index variant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScrollPositionForDataIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum arg1 = (EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum));
		float o = obj.GetScrollPositionForDataIndex(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a float position from slot 2, narrowed from the Lua double, and pushes the int index
	/// the scroller returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellViewIndexAtPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetCellViewIndexAtPosition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Installed as __eq. Both operands of Lua's == arrive in slots 1 and 2, and one boolean is
	/// pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast gives null instead of throwing when a slot wraps something that is not a
		// UnityEngine.Object.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Both variables are typed UnityEngine.Object, so this uses Unity's overloaded ==, under
        // which a destroyed object equals null. Two values that both converted to null also
        // compare equal here.
        bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
