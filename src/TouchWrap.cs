/// <summary>
/// Exposes Unity's Touch struct to Lua scripts as the library "UnityEngine.Touch". Register
/// installs a constructor, a type accessor and fourteen property getter/setter pairs into the Lua
/// state. Each callback reads its arguments from the Lua stack at L and returns how many values it
/// pushed back. Getters and setters expect the Touch at stack slot 1 and raise a Lua error naming
/// the member when that slot does not resolve to a managed object. Because Touch is a value type,
/// every setter edits an unboxed copy and then writes that copy back to slot 1 with SetValueObject,
/// so the change is seen by the Lua side.
/// </summary>
public class TouchWrap
{
	public static void Register(System.IntPtr L)
	{
		// Method table for the library: "New" is bound to _CreateTouch and "GetClassType" to
		// GetClassType. The array length must match the number of entries filled below, because
		// any slot left unassigned would stay null.
		LuaMethod[] array = new LuaMethod[2];
		array[0] = new LuaMethod("New", (LuaInterface.LuaCSFunction)_CreateTouch);
		array[1] = new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GetClassType);
		// Each LuaField pairs a Lua-visible name with its getter and setter callbacks. The names
		// equal Touch's property names, so Lua code reads and writes touch.position just as C#
		// would. Fourteen entries fill indexes 0 through 13; adding a property means growing this
		// size as well.
		LuaField[] array2 = new LuaField[14];
		array2[0] = new LuaField("fingerId", (LuaInterface.LuaCSFunction)get_fingerId, (LuaInterface.LuaCSFunction)set_fingerId);
		array2[1] = new LuaField("position", (LuaInterface.LuaCSFunction)get_position, (LuaInterface.LuaCSFunction)set_position);
		array2[2] = new LuaField("rawPosition", (LuaInterface.LuaCSFunction)get_rawPosition, (LuaInterface.LuaCSFunction)set_rawPosition);
		array2[3] = new LuaField("deltaPosition", (LuaInterface.LuaCSFunction)get_deltaPosition, (LuaInterface.LuaCSFunction)set_deltaPosition);
		array2[4] = new LuaField("deltaTime", (LuaInterface.LuaCSFunction)get_deltaTime, (LuaInterface.LuaCSFunction)set_deltaTime);
		array2[5] = new LuaField("tapCount", (LuaInterface.LuaCSFunction)get_tapCount, (LuaInterface.LuaCSFunction)set_tapCount);
		array2[6] = new LuaField("phase", (LuaInterface.LuaCSFunction)get_phase, (LuaInterface.LuaCSFunction)set_phase);
		array2[7] = new LuaField("pressure", (LuaInterface.LuaCSFunction)get_pressure, (LuaInterface.LuaCSFunction)set_pressure);
		array2[8] = new LuaField("maximumPossiblePressure", (LuaInterface.LuaCSFunction)get_maximumPossiblePressure, (LuaInterface.LuaCSFunction)set_maximumPossiblePressure);
		array2[9] = new LuaField("type", (LuaInterface.LuaCSFunction)get_type, (LuaInterface.LuaCSFunction)set_type);
		array2[10] = new LuaField("altitudeAngle", (LuaInterface.LuaCSFunction)get_altitudeAngle, (LuaInterface.LuaCSFunction)set_altitudeAngle);
		array2[11] = new LuaField("azimuthAngle", (LuaInterface.LuaCSFunction)get_azimuthAngle, (LuaInterface.LuaCSFunction)set_azimuthAngle);
		array2[12] = new LuaField("radius", (LuaInterface.LuaCSFunction)get_radius, (LuaInterface.LuaCSFunction)set_radius);
		array2[13] = new LuaField("radiusVariance", (LuaInterface.LuaCSFunction)get_radiusVariance, (LuaInterface.LuaCSFunction)set_radiusVariance);
		// Publishes both tables under the name "UnityEngine.Touch" together with the CLR type,
		// which ties Lua-side values of this library to Touch; the last argument is null here.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Touch", typeof(UnityEngine.Touch), array, array2, null);
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateTouch(System.IntPtr L)
	{
		// Requires zero arguments on the Lua stack before building the value, so New takes no
		// initial field values.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// default(Touch) has every numeric member at zero and each enum at its zero value, e.g.
		// fingerId 0 and position (0, 0); scripts fill it in afterwards through the setters.
		LuaScriptMgr.Push(L, default(UnityEngine.Touch));
		// Returning 1 tells Lua that one result, the new Touch, was pushed.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the static classType field declared at the end of the class, so Lua receives the
		// System.Type for Touch.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fingerId(System.IntPtr L)
	{
		// Stack slot 1 holds the receiver of the property access; GetLuaObject maps it to its
		// managed object, or gives null when it maps to none.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			// With no managed object, the Lua type of slot 1 chooses the message: a plain table
			// means the member name is not known to that table, while any other type, such as nil,
			// is reported as indexing a nil value.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fingerId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fingerId on a nil value");
			}
		}
		// Unboxing gives a copy of the struct, which is all a read needs. If slot 1 did not hold a
		// Touch, this cast would throw rather than read.
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// Pushes the integer finger id to Lua as a number; the 1 returned next counts this single
		// result.
		LuaScriptMgr.Push(L, touch.fingerId);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_position(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// Pushes position through the Vector2 overload of Push, so Lua gets a vector value rather
		// than a generic object.
		LuaScriptMgr.Push(L, touch.position);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rawPosition(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name rawPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index rawPosition on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// Same receiver check and copy as position; only the member read differs.
		LuaScriptMgr.Push(L, touch.rawPosition);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_deltaPosition(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name deltaPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index deltaPosition on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// deltaPosition travels through the same Vector2 push as the other position members.
		LuaScriptMgr.Push(L, touch.deltaPosition);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_deltaTime(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name deltaTime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index deltaTime on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// deltaTime is a float, widened to a Lua number on push.
		LuaScriptMgr.Push(L, touch.deltaTime);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tapCount(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name tapCount");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index tapCount on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// tapCount is an integer pushed as a Lua number.
		LuaScriptMgr.Push(L, touch.tapCount);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_phase(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name phase");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index phase on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// Casting to System.Enum selects the Push overload for enums, so phase reaches Lua through
		// the enum path rather than as a plain number.
		LuaScriptMgr.Push(L, (System.Enum)touch.phase);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pressure(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pressure");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pressure on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// pressure is a float pushed as a Lua number.
		LuaScriptMgr.Push(L, touch.pressure);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maximumPossiblePressure(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maximumPossiblePressure");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maximumPossiblePressure on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// Same float push as pressure; the two values are exposed independently and nothing here
		// relates them.
		LuaScriptMgr.Push(L, touch.maximumPossiblePressure);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// Like phase, the enum cast routes type through the enum overload of Push.
		LuaScriptMgr.Push(L, (System.Enum)touch.type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_altitudeAngle(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name altitudeAngle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index altitudeAngle on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// altitudeAngle is a float pushed unchanged; no unit conversion happens here.
		LuaScriptMgr.Push(L, touch.altitudeAngle);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_azimuthAngle(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name azimuthAngle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index azimuthAngle on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// azimuthAngle is pushed unchanged, like altitudeAngle.
		LuaScriptMgr.Push(L, touch.azimuthAngle);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_radius(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// radius is a float pushed as a Lua number.
		LuaScriptMgr.Push(L, touch.radius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_radiusVariance(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name radiusVariance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index radiusVariance on a nil value");
			}
		}
		UnityEngine.Touch touch = (UnityEngine.Touch)luaObject;
		// radiusVariance is pushed the same way as radius; this is the last getter registered.
		LuaScriptMgr.Push(L, touch.radiusVariance);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fingerId(System.IntPtr L)
	{
		// Setters check slot 1 exactly as the getters do, so a bad receiver gives the same two
		// error messages whether the script reads or writes.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fingerId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fingerId on a nil value");
			}
		}
		// The unboxed local is a separate copy of the struct; assigning to it alone would leave
		// the object held for slot 1 unchanged.
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// The new value comes from stack slot 3; slot 2 is not read. The cast from the Lua number
		// truncates toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
		luaObject2.fingerId = (int)LuaScriptMgr.GetNumber(L, 3);
		// Writes the modified copy back into slot 1; without this step the assignment above would
		// be lost once the method returns.
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		// Returning 0 tells Lua the setter pushed no results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_position(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// GetVector2 reads the Vector2 at slot 3; the copy is then written back to slot 1 as in
		// every setter.
		luaObject2.position = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rawPosition(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name rawPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index rawPosition on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// Same read-modify-write sequence as set_position, applied to rawPosition.
		luaObject2.rawPosition = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_deltaPosition(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name deltaPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index deltaPosition on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// deltaPosition follows the same copy, assign and write-back order; reversing the last two
		// steps would store the old value.
		luaObject2.deltaPosition = LuaScriptMgr.GetVector2(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_deltaTime(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name deltaTime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index deltaTime on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// The Lua number is a double, and casting to float narrows it, so a value such as 0.1 is
		// stored only approximately.
		luaObject2.deltaTime = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tapCount(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name tapCount");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index tapCount on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// Truncates like fingerId: assigning 3.9 from Lua stores a tap count of 3.
		luaObject2.tapCount = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_phase(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name phase");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index phase on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// GetNetObject fetches slot 3 checked against TouchPhase, and the explicit cast unboxes
		// the result into the enum before it is stored in the copy.
		luaObject2.phase = (UnityEngine.TouchPhase)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TouchPhase));
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pressure(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pressure");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pressure on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// pressure is narrowed from double to float before storing, then written back with the
		// rest of the struct.
		luaObject2.pressure = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maximumPossiblePressure(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maximumPossiblePressure");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maximumPossiblePressure on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// Same narrowing and write-back as pressure; nothing here checks that pressure stays
		// within this maximum.
		luaObject2.maximumPossiblePressure = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// Mirrors set_phase, asking GetNetObject for a TouchType at slot 3 and unboxing it.
		luaObject2.type = (UnityEngine.TouchType)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TouchType));
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_altitudeAngle(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name altitudeAngle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index altitudeAngle on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// Stored as given after narrowing to float; no range check is applied to the angle.
		luaObject2.altitudeAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_azimuthAngle(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name azimuthAngle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index azimuthAngle on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// Same narrowing and write-back as altitudeAngle.
		luaObject2.azimuthAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_radius(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// radius is narrowed to float; negative values are accepted because nothing checks the
		// sign.
		luaObject2.radius = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_radiusVariance(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name radiusVariance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index radiusVariance on a nil value");
			}
		}
		UnityEngine.Touch luaObject2 = (UnityEngine.Touch)luaObject;
		// Last setter registered; it uses the same slot 3 read, float narrowing and write-back to
		// slot 1 as the other float members.
		luaObject2.radiusVariance = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, luaObject2);
		return 0;
	}

	/// <summary>
	/// Initialized once when the class is first used, so it is already set when GetClassType pushes
	/// it; it names the same type passed to RegisterLib.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.Touch);
}
