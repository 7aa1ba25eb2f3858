/*
 * Bridges the LineEffectController component to Lua scripts through LuaInterface. Register gives
 * LuaScriptMgr a library table that maps Lua method names to the static callbacks here, and maps
 * each exposed field to a getter and setter pair. Every callback receives the raw Lua state L,
 * reads its arguments from the Lua stack, forwards them to an existing component, pushes any
 * result and returns how many values it pushed. Field accessors find the instance in stack slot 1
 * and raise a Lua error naming the member when it is absent, while method bindings check the
 * argument count first and fetch self through GetUnityObjectSelf. Lua cannot construct the
 * component, and the only shared state is the static classType read by GetClassType.
 */
using LuaInterface;

public class LineEffectControllerWrap
{
	/// <summary>
	/// Must run against a Lua state before any script touches LineEffectController. The method
	/// array serves calls written as obj:Name(...), and the field array serves plain reads and
	/// writes such as obj.startWidth = 2, each routed to the matching get_ or set_ callback below.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Scripts see only the string names, so renaming a C# callback leaves scripts working but
		// changing a string breaks every script that uses it. New is bound to a callback that only
		// raises an error, __eq installs Lua_Eq as the equality metamethod, and the trailing
		// GSEMonoBehaviour type is passed as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "LineEffectController", typeof(LineEffectController), new LuaMethod[]
		{
			new LuaMethod("Clear", (LuaCSFunction)LineEffectControllerWrap.Clear),
			new LuaMethod("SetAtker", (LuaCSFunction)LineEffectControllerWrap.SetAtker),
			new LuaMethod("ClearAllTargets", (LuaCSFunction)LineEffectControllerWrap.ClearAllTargets),
			new LuaMethod("AddTarget", (LuaCSFunction)LineEffectControllerWrap.AddTarget),
			new LuaMethod("ClearAllTargets_Editor", (LuaCSFunction)LineEffectControllerWrap.ClearAllTargets_Editor),
			new LuaMethod("UpdateState", (LuaCSFunction)LineEffectControllerWrap.UpdateState),
			new LuaMethod("UpdateAppearMode", (LuaCSFunction)LineEffectControllerWrap.UpdateAppearMode),
			new LuaMethod("UpdateAppearDuration", (LuaCSFunction)LineEffectControllerWrap.UpdateAppearDuration),
			new LuaMethod("UpdateDisappearMode", (LuaCSFunction)LineEffectControllerWrap.UpdateDisappearMode),
			new LuaMethod("UpdateDisappearDuration", (LuaCSFunction)LineEffectControllerWrap.UpdateDisappearDuration),
			new LuaMethod("GetLineLength", (LuaCSFunction)LineEffectControllerWrap.GetLineLength),
			new LuaMethod("New", (LuaCSFunction)LineEffectControllerWrap._CreateLineEffectController),
			new LuaMethod("GetClassType", (LuaCSFunction)LineEffectControllerWrap.GetClassType),
			new LuaMethod("__eq", (LuaCSFunction)LineEffectControllerWrap.Lua_Eq)
		}, new LuaField[]
		{
			new LuaField("main", (LuaCSFunction)LineEffectControllerWrap.get_main, (LuaCSFunction)LineEffectControllerWrap.set_main),
			new LuaField("subOffsetScale", (LuaCSFunction)LineEffectControllerWrap.get_subOffsetScale, (LuaCSFunction)LineEffectControllerWrap.set_subOffsetScale),
			new LuaField("atkerTrans", (LuaCSFunction)LineEffectControllerWrap.get_atkerTrans, (LuaCSFunction)LineEffectControllerWrap.set_atkerTrans),
			new LuaField("tragetsTrans", (LuaCSFunction)LineEffectControllerWrap.get_tragetsTrans, (LuaCSFunction)LineEffectControllerWrap.set_tragetsTrans),
			new LuaField("linePointCount", (LuaCSFunction)LineEffectControllerWrap.get_linePointCount, (LuaCSFunction)LineEffectControllerWrap.set_linePointCount),
			new LuaField("amplitudeStart", (LuaCSFunction)LineEffectControllerWrap.get_amplitudeStart, (LuaCSFunction)LineEffectControllerWrap.set_amplitudeStart),
			new LuaField("amplitudeEnd", (LuaCSFunction)LineEffectControllerWrap.get_amplitudeEnd, (LuaCSFunction)LineEffectControllerWrap.set_amplitudeEnd),
			new LuaField("freshFrameRate", (LuaCSFunction)LineEffectControllerWrap.get_freshFrameRate, (LuaCSFunction)LineEffectControllerWrap.set_freshFrameRate),
			new LuaField("startWidth", (LuaCSFunction)LineEffectControllerWrap.get_startWidth, (LuaCSFunction)LineEffectControllerWrap.set_startWidth),
			new LuaField("endWidth", (LuaCSFunction)LineEffectControllerWrap.get_endWidth, (LuaCSFunction)LineEffectControllerWrap.set_endWidth),
			new LuaField("textureStartRatio", (LuaCSFunction)LineEffectControllerWrap.get_textureStartRatio, (LuaCSFunction)LineEffectControllerWrap.set_textureStartRatio),
			new LuaField("textureEndRatio", (LuaCSFunction)LineEffectControllerWrap.get_textureEndRatio, (LuaCSFunction)LineEffectControllerWrap.set_textureEndRatio),
			new LuaField("textureStandardLength", (LuaCSFunction)LineEffectControllerWrap.get_textureStandardLength, (LuaCSFunction)LineEffectControllerWrap.set_textureStandardLength),
			new LuaField("appearMode", (LuaCSFunction)LineEffectControllerWrap.get_appearMode, (LuaCSFunction)LineEffectControllerWrap.set_appearMode),
			new LuaField("appearDuration", (LuaCSFunction)LineEffectControllerWrap.get_appearDuration, (LuaCSFunction)LineEffectControllerWrap.set_appearDuration),
			new LuaField("disappearMode", (LuaCSFunction)LineEffectControllerWrap.get_disappearMode, (LuaCSFunction)LineEffectControllerWrap.set_disappearMode),
			new LuaField("disappearDuration", (LuaCSFunction)LineEffectControllerWrap.get_disappearDuration, (LuaCSFunction)LineEffectControllerWrap.set_disappearDuration),
			new LuaField("state", (LuaCSFunction)LineEffectControllerWrap.get_state, (LuaCSFunction)LineEffectControllerWrap.set_state),
			new LuaField("autoRun", (LuaCSFunction)LineEffectControllerWrap.get_autoRun, (LuaCSFunction)LineEffectControllerWrap.set_autoRun)
		}, typeof(GSEMonoBehaviour));
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds, such as Mono AOT or IL2CPP, marshal this
	/// static method as a native Lua C function pointer. Every callback in the class carries it for
	/// that reason, so a new callback needs it as well.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLineEffectController(System.IntPtr L)
	{
		// LineEffectController.New() from Lua always lands here and raises a Lua error, so scripts
		// have to obtain an instance from an existing GameObject. The 0 means no values are
		// pushed.
		LuaDLL.luaL_error(L, "LineEffectController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the System.Type cached in classType as the single result, instead of evaluating
		// typeof on each call.
		LuaScriptMgr.Push(L, LineEffectControllerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_main(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed and slot 2 the key, which this getter ignores
		// because it serves one field only. The hard cast means a non-null object of another C#
		// type throws InvalidCastException instead of reaching the null branch.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		// Null means slot 1 did not resolve to a C# object, and the two messages below tell the
		// script author which case occurred.
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			// A Lua table in slot 1 is reported as an unknown member. Anything else, including
			// nil, gets the nil-index message, which follows Lua's own wording.
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name main");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index main on a nil value");
			}
		}
		// luaL_error raises a Lua error, so this line is meant to run only with a non-null
		// instance. The field is a bool (its setter uses GetBoolean), and returning 1 tells Lua
		// that one result is on the stack.
		LuaScriptMgr.Push(L, lineEffectController.main);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_subOffsetScale(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name subOffsetScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index subOffsetScale on a nil value");
			}
		}
		// Floats reach Lua as doubles. Because every float setter narrows the double back, a
		// written value can come back slightly different: 0.1 is read back as about 0.10000000149.
		LuaScriptMgr.Push(L, lineEffectController.subOffsetScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_atkerTrans(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atkerTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atkerTrans on a nil value");
			}
		}
		// The cast to UnityEngine.Object selects LuaScriptMgr's Push overload that takes a Unity
		// object, so the Transform goes through Unity-object handling rather than a general path.
		LuaScriptMgr.Push(L, (UnityEngine.Object)lineEffectController.atkerTrans);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tragetsTrans(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tragetsTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tragetsTrans on a nil value");
			}
		}
		// PushArray turns the Transform array into one Lua value. It pairs with GetArrayObject in
		// set_tragetsTrans, which converts a Lua value back to a Transform array.
		LuaScriptMgr.PushArray(L, lineEffectController.tragetsTrans);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_linePointCount(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name linePointCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index linePointCount on a nil value");
			}
		}
		// The int is pushed as a Lua number. The matching setter truncates any fractional part on
		// the way back in.
		LuaScriptMgr.Push(L, lineEffectController.linePointCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_amplitudeStart(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name amplitudeStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index amplitudeStart on a nil value");
			}
		}
		// amplitudeStart and amplitudeEnd are independent fields with separate accessors, and
		// nothing in this wrapper keeps them in step, so a script that changes one end must set
		// the other itself if both should move.
		LuaScriptMgr.Push(L, lineEffectController.amplitudeStart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_amplitudeEnd(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name amplitudeEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index amplitudeEnd on a nil value");
			}
		}
		LuaScriptMgr.Push(L, lineEffectController.amplitudeEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_freshFrameRate(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name freshFrameRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index freshFrameRate on a nil value");
			}
		}
		// The stored value is returned as it is. Neither accessor clamps it, so a zero or negative
		// rate written from Lua is stored and read back unchanged.
		LuaScriptMgr.Push(L, lineEffectController.freshFrameRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startWidth(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startWidth on a nil value");
			}
		}
		// startWidth and endWidth are read separately. A script that wants a uniform width writes
		// the same number to both.
		LuaScriptMgr.Push(L, lineEffectController.startWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endWidth(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endWidth on a nil value");
			}
		}
		LuaScriptMgr.Push(L, lineEffectController.endWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_textureStartRatio(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textureStartRatio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textureStartRatio on a nil value");
			}
		}
		// The texture ratio is returned unchanged. This wrapper applies no range check, so values
		// outside any expected span pass through in both directions.
		LuaScriptMgr.Push(L, lineEffectController.textureStartRatio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_textureEndRatio(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textureEndRatio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textureEndRatio on a nil value");
			}
		}
		LuaScriptMgr.Push(L, lineEffectController.textureEndRatio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_textureStandardLength(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textureStandardLength");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textureStandardLength on a nil value");
			}
		}
		// textureStandardLength is returned as a plain float with no conversion. Compare it with
		// GetLineLength, which asks the component to compute a length rather than read a stored
		// field.
		LuaScriptMgr.Push(L, lineEffectController.textureStandardLength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_appearMode(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name appearMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index appearMode on a nil value");
			}
		}
		// The cast to System.Enum selects the enum Push overload, so the mode reaches Lua through
		// the enum path rather than the float or int overloads. set_appearMode reads it back with
		// GetNetObject for typeof(AppearMode).
		LuaScriptMgr.Push(L, (System.Enum)lineEffectController.appearMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_appearDuration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name appearDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index appearDuration on a nil value");
			}
		}
		// appearDuration is a float read straight from the field. The UpdateAppearDuration binding
		// below is the route that goes through the component's method instead.
		LuaScriptMgr.Push(L, lineEffectController.appearDuration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_disappearMode(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disappearMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disappearMode on a nil value");
			}
		}
		// Boxed as System.Enum for the same overload choice as appearMode, and read back through
		// GetNetObject with typeof(DisappearMode).
		LuaScriptMgr.Push(L, (System.Enum)lineEffectController.disappearMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_disappearDuration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disappearDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disappearDuration on a nil value");
			}
		}
		LuaScriptMgr.Push(L, lineEffectController.disappearDuration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_state(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name state");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index state on a nil value");
			}
		}
		// Reads the state field directly, so the value reflects the last assignment from either
		// set_state or the component's own code.
		LuaScriptMgr.Push(L, (System.Enum)lineEffectController.state);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_autoRun(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name autoRun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index autoRun on a nil value");
			}
		}
		// autoRun is a bool, read and written with the same boolean conversions as main.
		LuaScriptMgr.Push(L, lineEffectController.autoRun);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_main(System.IntPtr L)
	{
		// A field write arrives as object, key and value. The object in slot 1 gets the same
		// checks and messages as in the getters, the key in slot 2 is ignored, and the new value
		// comes from slot 3.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name main");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index main on a nil value");
			}
		}
		// GetBoolean converts slot 3 to a bool. Returning 0 pushes nothing, because an assignment
		// produces no value in Lua.
		lineEffectController.main = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_subOffsetScale(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name subOffsetScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index subOffsetScale on a nil value");
			}
		}
		// GetNumber returns a double and the float cast narrows it. Precision beyond about seven
		// significant digits is lost, and a number outside the float range becomes infinity.
		lineEffectController.subOffsetScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_atkerTrans(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atkerTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atkerTrans on a nil value");
			}
		}
		// Only the Transform type is requested from slot 3, so scripts pass the Transform itself,
		// not the GameObject that owns it.
		lineEffectController.atkerTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tragetsTrans(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tragetsTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tragetsTrans on a nil value");
			}
		}
		// GetArrayObject builds a C# Transform array from slot 3, and the assignment replaces the
		// whole array reference. Nothing merges it with earlier targets, unlike AddTarget, which
		// adds through the component.
		lineEffectController.tragetsTrans = LuaScriptMgr.GetArrayObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_linePointCount(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name linePointCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index linePointCount on a nil value");
			}
		}
		// The int cast truncates toward zero, so 3.9 from Lua becomes 3 and -2.7 becomes -2.
		// Scripts should pass whole numbers.
		lineEffectController.linePointCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_amplitudeStart(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name amplitudeStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index amplitudeStart on a nil value");
			}
		}
		// Writes only the start amplitude, narrowed from double to float. amplitudeEnd keeps its
		// old value.
		lineEffectController.amplitudeStart = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_amplitudeEnd(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name amplitudeEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index amplitudeEnd on a nil value");
			}
		}
		// Writes only the end amplitude, with the same double-to-float narrowing as the start.
		lineEffectController.amplitudeEnd = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_freshFrameRate(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name freshFrameRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index freshFrameRate on a nil value");
			}
		}
		// Any number is accepted and narrowed to float, including zero or a negative value, since
		// this wrapper has no bounds check.
		lineEffectController.freshFrameRate = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startWidth(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startWidth on a nil value");
			}
		}
		// Sets the width at the start end only, after narrowing the Lua number to float.
		lineEffectController.startWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endWidth(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endWidth on a nil value");
			}
		}
		// Sets the width at the end only, after narrowing the Lua number to float.
		lineEffectController.endWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_textureStartRatio(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textureStartRatio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textureStartRatio on a nil value");
			}
		}
		// Stores the start ratio as a float with no range check. textureEndRatio is set
		// separately.
		lineEffectController.textureStartRatio = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_textureEndRatio(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textureEndRatio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textureEndRatio on a nil value");
			}
		}
		// Stores the end ratio as a float. The wrapper does not compare it with textureStartRatio,
		// so the two can be set in either order.
		lineEffectController.textureEndRatio = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_textureStandardLength(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textureStandardLength");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textureStandardLength on a nil value");
			}
		}
		// Narrowed to float and stored directly, with no check against zero.
		lineEffectController.textureStandardLength = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_appearMode(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name appearMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index appearMode on a nil value");
			}
		}
		// Assigns the field directly and does not call the component's UpdateAppearMode method, so
		// any work inside that method does not run on this path. The unboxing cast throws if slot
		// 3 does not yield an AppearMode.
		lineEffectController.appearMode = (AppearMode)LuaScriptMgr.GetNetObject(L, 3, typeof(AppearMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_appearDuration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name appearDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index appearDuration on a nil value");
			}
		}
		// A direct field write that bypasses UpdateAppearDuration, unlike the method binding of
		// that name further down.
		lineEffectController.appearDuration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_disappearMode(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disappearMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disappearMode on a nil value");
			}
		}
		// Assigns the disappear mode directly, without the UpdateDisappearMode method. The
		// unboxing cast throws if slot 3 does not yield a DisappearMode.
		lineEffectController.disappearMode = (DisappearMode)LuaScriptMgr.GetNetObject(L, 3, typeof(DisappearMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_disappearDuration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disappearDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disappearDuration on a nil value");
			}
		}
		// A direct field write that skips UpdateDisappearDuration. The value is narrowed from
		// double to float first.
		lineEffectController.disappearDuration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_state(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name state");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index state on a nil value");
			}
		}
		// Writes the state field without calling UpdateState, so obj.state = x and
		// obj:UpdateState(x) take different paths through the component.
		lineEffectController.state = (LineEffectState)LuaScriptMgr.GetNetObject(L, 3, typeof(LineEffectState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_autoRun(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController lineEffectController = (LineEffectController)luaObject;
		if (lineEffectController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name autoRun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index autoRun on a nil value");
			}
		}
		// GetBoolean converts slot 3 to a bool and stores it straight into autoRun.
		lineEffectController.autoRun = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		// Clear takes only self, so exactly one stack slot is required. With colon syntax,
		// obj:Clear() puts obj in slot 1, and CheckArgsCount rejects any extra argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf reads slot 1 as the component and is given the class name string for
		// its own handling.
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		lineEffectController.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAtker(System.IntPtr L)
	{
		// SetAtker needs self plus two values, three slots in all.
		LuaScriptMgr.CheckArgsCount(L, 3);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// Slot 2 is truncated to int and slot 3 is read as a Lua string, and both go unchanged to
		// the component's SetAtker. For example, obj:SetAtker(5.7, s) passes 5 and s.
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 3);
		lineEffectController.SetAtker(number, luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAllTargets(System.IntPtr L)
	{
		// Like Clear, this takes only self and forwards without arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		lineEffectController.ClearAllTargets();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTarget(System.IntPtr L)
	{
		// Same shape as SetAtker: self, a number and a string, three slots in all.
		LuaScriptMgr.CheckArgsCount(L, 3);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 3);
		// Each call forwards one target. This wrapper does no duplicate check, so calling twice
		// with the same pair passes it twice.
		lineEffectController.AddTarget(number, luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAllTargets_Editor(System.IntPtr L)
	{
		// Exposed to Lua exactly like ClearAllTargets, with only self expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		lineEffectController.ClearAllTargets_Editor();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// GetNetObject fetches slot 2 as a LineEffectState and the cast unboxes it. A value of
		// another type throws InvalidCastException, and a null result throws
		// NullReferenceException.
		LineEffectState lineEffectState = (LineEffectState)LuaScriptMgr.GetNetObject(L, 2, typeof(LineEffectState));
		lineEffectController.UpdateState(lineEffectState);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateAppearMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// Unlike set_appearMode, this routes the new mode through the component's UpdateAppearMode
		// method instead of writing the field.
		AppearMode appearMode = (AppearMode)LuaScriptMgr.GetNetObject(L, 2, typeof(AppearMode));
		lineEffectController.UpdateAppearMode(appearMode);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateAppearDuration(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// Lua's double is narrowed to float before it is handed to UpdateAppearDuration.
		float appearDuration = (float)LuaScriptMgr.GetNumber(L, 2);
		lineEffectController.UpdateAppearDuration(appearDuration);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateDisappearMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// Unboxed the same way as UpdateState's argument, then passed to the component's method
		// rather than written to the field.
		DisappearMode disappearMode = (DisappearMode)LuaScriptMgr.GetNetObject(L, 2, typeof(DisappearMode));
		lineEffectController.UpdateDisappearMode(disappearMode);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateDisappearDuration(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// Narrowed to float and given to UpdateDisappearDuration, the method-based counterpart of
		// set_disappearDuration.
		float disappearDuration = (float)LuaScriptMgr.GetNumber(L, 2);
		lineEffectController.UpdateDisappearDuration(disappearDuration);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLineLength(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LineEffectController lineEffectController = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// The length comes from the component's own GetLineLength, not a stored field. It is
		// pushed as a Lua number, and the 1 reports one result.
		float lineLength = lineEffectController.GetLineLength();
		LuaScriptMgr.Push(L, lineLength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are converted with as, so anything that is not a UnityEngine.Object
		// becomes null here.
		UnityEngine.Object objA = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object objB = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The == here is Unity's overloaded equality for UnityEngine.Object. Two operands that are
		// not Unity objects both become null and compare equal, so the result is true.
		bool b = objA == objB;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Cached once so that GetClassType can push the same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(LineEffectController);
}
