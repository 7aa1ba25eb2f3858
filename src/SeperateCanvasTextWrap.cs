/// <summary>
/// Exposes SeperateCanvasText components to Lua. Register gives LuaScriptMgr a table of four
/// callable entries and nine field accessor pairs under the Lua name SeperateCanvasText, with
/// MonoBehaviour as the base type. Every callback takes the Lua state, reads its arguments from
/// stack slots and returns the number of results it pushed. All eighteen field accessors share one
/// guard: they fetch the object in slot 1 and, when that lookup yields null, raise a Lua error
/// whose wording depends on whether slot 1 held a table. Setters then convert the value in slot 3
/// to the member's C# type, while RebuildSeperate and Lua_Eq check their argument counts before
/// doing anything.
/// </summary>
public class SeperateCanvasTextWrap
{
    public static void Register(System.IntPtr L)
    {
        // Lua-visible names mapped to their callbacks. "New" leads only to an error, and "__eq" is
        // the Lua equality metamethod name, so Lua's == on two of these objects is routed to
        // Lua_Eq.
        LuaMethod[] a =
        {
            new LuaMethod("RebuildSeperate", RebuildSeperate),
            new LuaMethod("New", _CreateSeperateCanvasText),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        // Each entry pairs a Lua field name with a getter and a setter. The name here, the C#
        // member touched inside both callbacks, and the name quoted in their error strings are
        // kept identical by hand, so renaming one means editing all of them.
        LuaField[] b =
        {
            new LuaField("combineIndex", get_combineIndex, set_combineIndex),
            new LuaField("updatePos", get_updatePos, set_updatePos),
            new LuaField("pos_StartDelayTime", get_pos_StartDelayTime, set_pos_StartDelayTime),
            new LuaField("pos_UpdateInterval", get_pos_UpdateInterval, set_pos_UpdateInterval),
            new LuaField("pos_UpdateDuration", get_pos_UpdateDuration, set_pos_UpdateDuration),
            new LuaField("active_UpdateInterval", get_active_UpdateInterval, set_active_UpdateInterval),
            new LuaField("Oversort", get_Oversort, set_Oversort),
            new LuaField("sortLayerName", get_sortLayerName, set_sortLayerName),
            new LuaField("sortLayerOrder", get_sortLayerOrder, set_sortLayerOrder),
        };
        // Hands both tables to LuaScriptMgr together with the C# type and MonoBehaviour as the
        // declared base type. Resolving members that are not listed in the tables is left to
        // LuaScriptMgr.
        LuaScriptMgr.RegisterLib(L, "SeperateCanvasText", typeof(SeperateCanvasText), a, b, typeof(UnityEngine.MonoBehaviour));
    }
    /// <summary>
    /// The attribute marks the method as a callback invoked from native Lua code, which
    /// ahead-of-time compiled Mono builds need for delegates handed to native code.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateSeperateCanvasText(System.IntPtr L)
    {
        // Calling SeperateCanvasText.New from Lua always raises this error, so scripts can only
        // work with instances obtained some other way.
        LuaInterface.LuaDLL.luaL_error(L, "SeperateCanvasText class does not have a constructor function");
        return 0;
    }
    /// <summary>
    /// Evaluated once in the static initializer, so every GetClassType call pushes the same Type
    /// object.
    /// </summary>
    static System.Type classType = typeof(SeperateCanvasText);
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        // Pushes the System.Type itself, not an instance, and reports one result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_combineIndex(System.IntPtr L)
    {
        // Slot 1 is the object being indexed, and a null result sends control into the guard
        // below. The hard cast means a non-null object of some other type throws
        // InvalidCastException instead of reaching either error message.
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            // The error text distinguishes two shapes of slot 1. A Lua table gets "unknown member
            // name combineIndex", and anything else, such as nil, gets the "on a nil value"
            // message.
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name combineIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index combineIndex on a nil value");
            }
        }

        // Pushes the current int and returns 1, so Lua sees exactly one value.
        LuaScriptMgr.Push(L, b.combineIndex);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_updatePos(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name updatePos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index updatePos on a nil value");
            }
        }

        // Same guard as combineIndex. Only the pushed member differs, here a bool.
        LuaScriptMgr.Push(L, b.updatePos);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_pos_StartDelayTime(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name pos_StartDelayTime");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index pos_StartDelayTime on a nil value");
            }
        }

        // Pushes the float field, which reaches Lua as a number.
        LuaScriptMgr.Push(L, b.pos_StartDelayTime);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_pos_UpdateInterval(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name pos_UpdateInterval");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index pos_UpdateInterval on a nil value");
            }
        }

        // The pos_UpdateInterval float is read back unchanged. Any rounding happened when
        // set_pos_UpdateInterval narrowed the incoming double.
        LuaScriptMgr.Push(L, b.pos_UpdateInterval);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_pos_UpdateDuration(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name pos_UpdateDuration");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index pos_UpdateDuration on a nil value");
            }
        }

        // Returns the stored pos_UpdateDuration as one Lua number.
        LuaScriptMgr.Push(L, b.pos_UpdateDuration);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_active_UpdateInterval(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name active_UpdateInterval");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index active_UpdateInterval on a nil value");
            }
        }

        // One result, the active_UpdateInterval float.
        LuaScriptMgr.Push(L, b.active_UpdateInterval);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Oversort(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Oversort");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Oversort on a nil value");
            }
        }

        // Pushes the Oversort bool.
        LuaScriptMgr.Push(L, b.Oversort);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_sortLayerName(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name sortLayerName");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index sortLayerName on a nil value");
            }
        }

        // Pushes the sortLayerName string exactly as it is currently stored.
        LuaScriptMgr.Push(L, b.sortLayerName);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_sortLayerOrder(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name sortLayerOrder");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index sortLayerOrder on a nil value");
            }
        }

        // Pushes the int sortLayerOrder, which reflects any truncation applied by its setter.
        LuaScriptMgr.Push(L, b.sortLayerOrder);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_combineIndex(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name combineIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index combineIndex on a nil value");
            }
        }

        // The assigned value is read from slot 3, and slot 2 is not read at all. The Lua number
        // arrives as a double and the int cast truncates toward zero, so 3.9 stores 3 and -2.5
        // stores -2. Values beyond int range give an unspecified result under unchecked
        // conversion.
        b.combineIndex = (int)LuaScriptMgr.GetNumber(L, 3);
        // Zero results, because an assignment hands nothing back to Lua.
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_updatePos(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name updatePos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index updatePos on a nil value");
            }
        }

        // GetBoolean reads slot 3. How non-boolean Lua values are converted is up to LuaScriptMgr.
        b.updatePos = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_pos_StartDelayTime(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name pos_StartDelayTime");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index pos_StartDelayTime on a nil value");
            }
        }

        // The double is narrowed to float by rounding to the nearest float, so 0.1 is stored as
        // about 0.100000001. A getter afterwards returns that rounded value, not the original.
        b.pos_StartDelayTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_pos_UpdateInterval(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name pos_UpdateInterval");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index pos_UpdateInterval on a nil value");
            }
        }

        // Same narrowing as pos_StartDelayTime. No range check is made, so zero or negative
        // intervals are stored as given.
        b.pos_UpdateInterval = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_pos_UpdateDuration(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name pos_UpdateDuration");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index pos_UpdateDuration on a nil value");
            }
        }

        // Stores the duration as a float after the double-to-float rounding.
        b.pos_UpdateDuration = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_active_UpdateInterval(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name active_UpdateInterval");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index active_UpdateInterval on a nil value");
            }
        }

        // Slot 3 again carries the new value. The getter uses the same object slot, so these two
        // callbacks are symmetric.
        b.active_UpdateInterval = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_Oversort(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Oversort");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Oversort on a nil value");
            }
        }

        // Boolean from slot 3, converted by GetBoolean.
        b.Oversort = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_sortLayerName(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name sortLayerName");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index sortLayerName on a nil value");
            }
        }

        // Takes the string from slot 3 as is. Nothing here checks that the name refers to an
        // existing sorting layer.
        b.sortLayerName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_sortLayerOrder(System.IntPtr L)
    {
        object a = LuaScriptMgr.GetLuaObject(L, 1);
        SeperateCanvasText b = (SeperateCanvasText)a;
        if (b == null)
        {
            LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type_32(L, 1);
            if (c == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name sortLayerOrder");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index sortLayerOrder on a nil value");
            }
        }

        // Same truncation as combineIndex, so 10.7 becomes 10 and -0.5 becomes 0.
        b.sortLayerOrder = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int RebuildSeperate(System.IntPtr L)
    {
        // Exactly one argument is expected, the object itself, as in obj:RebuildSeperate(). Any
        // other count is rejected by CheckArgsCount before the instance is fetched.
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Unlike the field callbacks, this path relies on GetUnityObjectSelf with the type name
        // string and has no inline table-versus-nil guard of its own.
        SeperateCanvasText obj = (SeperateCanvasText)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SeperateCanvasText");
        obj.RebuildSeperate();
        // Nothing is pushed, so the Lua call yields no values.
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Lua_Eq(System.IntPtr L)
    {
        // Two arguments are required, matching how Lua passes both operands to an equality
        // metamethod.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as operator yields null for any value that is not a UnityEngine.Object. As a result,
        // two non-Unity arguments compare equal here, since null == null is true.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // This == is UnityEngine.Object's overloaded operator. Two references to the same live
        // component are equal, distinct components are not, and a destroyed object compares equal
        // to null.
        bool o = obj1 == obj2;
        // Pushes the bool as the single result that Lua's == receives.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

}
