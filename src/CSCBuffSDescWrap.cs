/*
 * Exposes CSCBuffSDesc objects to Lua scripts. Register installs a library under the name
 * CSCBuffSDesc with a constructor, a type getter, an InitArr method and a getter/setter pair for
 * each of twenty-one fields. Each callback receives the Lua state pointer, reads its arguments
 * from fixed stack slots, and returns how many values it pushed back. Getters read the instance
 * from slot 1 and push one field. Setters read the instance from slot 1 and the new value from
 * slot 3, and push nothing. Every accessor first checks slot 1 and raises a Lua error naming its
 * field when no instance is found there.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

public class CSCBuffSDescWrap
{
    /// <summary>
    /// Computed once, so GetClassType pushes the same Type object on every call instead of
    /// evaluating typeof each time.
    /// </summary>
    private static System.Type classType = typeof(CSCBuffSDesc);
    /// <summary>
    /// The attribute marks the method as a callback invoked from native Lua code, which
    /// ahead-of-time compiled Unity builds need before a static method can be handed to the native
    /// side.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCSCBuffSDesc(IntPtr L)
    {
        // lua_gettop gives the number of arguments. A dot call such as CSCBuffSDesc.New() gives 0
        // and succeeds. A colon call, CSCBuffSDesc:New(), passes the receiver as argument 1, so
        // count is 1 and the call takes the error branch.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            CSCBuffSDesc obj = new CSCBuffSDesc();
            // The new instance is the single result, which is why this branch returns 1.
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {            
            // Any nonzero argument count lands here. The message names New, the Lua-side name
            // given in Register, rather than the C# method name.
            LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffSDesc.New");
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Takes no arguments and never inspects the stack; it pushes the cached classType as one
        // result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_id(System.IntPtr L)
    {
        // Slot 1 holds the receiver of the field read. A null result from GetLuaObject, when that
        // slot holds no wrapped object, drives the error branch below.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // A wrapped object of some other class would make this direct cast throw instead of
        // yielding null.
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            // The Lua type of slot 1 only selects the error text. A table reports an unknown
            // member name; anything else, nil included, reports indexing a nil value.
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

        // Push is chosen by the static type of obj.id, and return 1 tells Lua that exactly one
        // value sits on the stack as the result.
        LuaScriptMgr.Push(L, obj.id);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_duration(System.IntPtr L)
    {
        // Same receiver lookup as get_id, with duration written into both error texts so a failing
        // script names the member it tried to read.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name duration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
            }
        }

        // duration goes through the scalar Push path; only effects and armor_eff_mods use
        // PushArray.
        LuaScriptMgr.Push(L, obj.duration);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_delay(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        // The guard runs before the field read and only decides which error message is raised for
        // duration's missing receiver.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name delay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.delay);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_interval(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name interval");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index interval on a nil value");
            }
        }

        // The pushed interval lands above the receiver in slot 1, and the single result returned
        // is that top value.
        LuaScriptMgr.Push(L, obj.interval);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_target_base(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_base");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_base on a nil value");
            }
        }

        // target_base is read on its own; no getter here combines fields or derives values, each
        // pushes exactly what the object holds.
        LuaScriptMgr.Push(L, obj.target_base);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_target_filter(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_filter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
            }
        }

        // target_filter has its own getter, separate from those for target_filter_and and
        // target_filter2, so reading one leaves the others untouched.
        LuaScriptMgr.Push(L, obj.target_filter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_range_type(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_type on a nil value");
            }
        }

        // range_type is pushed independently of range_param1 to range_param4; nothing in this
        // wrapper ties their values together.
        LuaScriptMgr.Push(L, obj.range_type);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_range_param1(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param1 on a nil value");
            }
        }

        // The four range_param getters differ only in the field pushed and in the name inside
        // their error texts.
        LuaScriptMgr.Push(L, obj.range_param1);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_range_param2(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param2");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param2 on a nil value");
            }
        }

        // Second of the four range parameters, pushed through the same scalar path as
        // range_param1.
        LuaScriptMgr.Push(L, obj.range_param2);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_range_param3(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param3");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param3 on a nil value");
            }
        }

        // Third range parameter; the receiver check above is identical apart from the field name
        // range_param3.
        LuaScriptMgr.Push(L, obj.range_param3);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_range_param4(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param4");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param4 on a nil value");
            }
        }

        // Fourth and last range parameter getter, mirroring set_range_param4 further down.
        LuaScriptMgr.Push(L, obj.range_param4);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_max_layer(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name max_layer");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index max_layer on a nil value");
            }
        }

        // max_layer is pushed as stored; no clamping or range check happens on the way to Lua.
        LuaScriptMgr.Push(L, obj.max_layer);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_effects(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name effects");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index effects on a nil value");
            }
        }

        // Array fields use PushArray instead of Push, handing Lua the whole effects array of
        // CSCBuffEffectDesc elements as one value; set_effects is the matching writer.
        LuaScriptMgr.PushArray(L, obj.effects);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_target_count(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_count");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_count on a nil value");
            }
        }

        // target_count is pushed unchanged; the wrapper does not compare it with the length of any
        // array field.
        LuaScriptMgr.Push(L, obj.target_count);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_armor_eff_mods(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name armor_eff_mods");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index armor_eff_mods on a nil value");
            }
        }

        // Like effects, armor_eff_mods is an array of CSArmorEffectMod and goes through PushArray
        // as a single result.
        LuaScriptMgr.PushArray(L, obj.armor_eff_mods);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_damage_type(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name damage_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index damage_type on a nil value");
            }
        }

        // damage_type is read through the same scalar Push path as id and target_base.
        LuaScriptMgr.Push(L, obj.damage_type);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_dmg_range_type(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name dmg_range_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index dmg_range_type on a nil value");
            }
        }

        // dmg_range_type is a separate field from range_type and has its own accessor pair and
        // error texts.
        LuaScriptMgr.Push(L, obj.dmg_range_type);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_can_clear(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name can_clear");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index can_clear on a nil value");
            }
        }

        // can_clear is pushed in whatever scalar form its C# type maps to; set_can_clear writes it
        // from an int.
        LuaScriptMgr.Push(L, obj.can_clear);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_target_filter_and(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_filter_and");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_filter_and on a nil value");
            }
        }

        // Reading target_filter_and pushes only that field; the other filter fields stay
        // untouched.
        LuaScriptMgr.Push(L, obj.target_filter_and);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_target_filter2(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_filter2");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_filter2 on a nil value");
            }
        }

        // target_filter2 follows the same single-result pattern as target_filter.
        LuaScriptMgr.Push(L, obj.target_filter2);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_is_dissipated(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name is_dissipated");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index is_dissipated on a nil value");
            }
        }

        // Last field getter; is_dissipated is pushed as the one result like every scalar above.
        LuaScriptMgr.Push(L, obj.is_dissipated);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_id(System.IntPtr L)
    {
        // Setters get the receiver at slot 1, the field name at slot 2 and the assigned value at
        // slot 3, matching the object, key, value order of a Lua index assignment. Slot 2 is never
        // read because each setter serves exactly one field.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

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

        // When the number read has a fraction, the int cast truncates toward zero, so assigning
        // 3.7 stores 3 and -3.7 stores -3. The setter returns 0 because an assignment produces no
        // Lua values.
        obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_duration(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name duration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
            }
        }

        // There is no int cast here, so a fractional number such as 0.25 reaches duration
        // unchanged, unlike in the int-cast setters.
        obj.duration = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_delay(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name delay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
            }
        }

        // delay, like duration and interval, takes the number as read without truncation.
        obj.delay = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_interval(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name interval");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index interval on a nil value");
            }
        }

        // interval is also stored without a cast, so 1.5 stays 1.5 rather than becoming 1.
        obj.interval = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_target_base(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_base");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_base on a nil value");
            }
        }

        // Truncated to int like id. A number outside the int range has an unspecified result under
        // an unchecked conversion, so script values belong within int range.
        obj.target_base = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_target_filter(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_filter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
            }
        }

        // target_filter is truncated to int, so assigning 4.9 stores 4.
        obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_range_type(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_type on a nil value");
            }
        }

        // range_type is cast to int while the four range_param fields below keep fractions; the
        // two kinds of field are not interchangeable.
        obj.range_type = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_range_param1(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param1 on a nil value");
            }
        }

        // range_param1 is assigned without a cast, so fractional values survive the trip from Lua.
        obj.range_param1 = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_range_param2(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param2");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param2 on a nil value");
            }
        }

        // Same uncast path as range_param1, writing range_param2 from the value at slot 3.
        obj.range_param2 = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_range_param3(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param3");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param3 on a nil value");
            }
        }

        // range_param3 keeps the number as read, with no truncation.
        obj.range_param3 = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_range_param4(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name range_param4");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index range_param4 on a nil value");
            }
        }

        // Last of the four uncast range parameters, mirroring get_range_param4.
        obj.range_param4 = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_max_layer(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name max_layer");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index max_layer on a nil value");
            }
        }

        // max_layer is truncated to int; assigning 2.5 stores 2.
        obj.max_layer = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_effects(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name effects");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index effects on a nil value");
            }
        }

        // GetArrayObject<CSCBuffEffectDesc> reads slot 3 as an array. The field receives that
        // array reference, replacing the previous array whole rather than editing its elements.
        obj.effects = LuaScriptMgr.GetArrayObject<CSCBuffEffectDesc>(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_target_count(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_count");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_count on a nil value");
            }
        }

        // target_count is truncated to int and is not checked against any array length here.
        obj.target_count = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_armor_eff_mods(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name armor_eff_mods");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index armor_eff_mods on a nil value");
            }
        }

        // Same whole-array replacement as set_effects, with elements typed as CSArmorEffectMod.
        obj.armor_eff_mods = LuaScriptMgr.GetArrayObject<CSArmorEffectMod>(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_damage_type(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name damage_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index damage_type on a nil value");
            }
        }

        // damage_type takes the truncated int; a value of 1.9 stores 1.
        obj.damage_type = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_dmg_range_type(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name dmg_range_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index dmg_range_type on a nil value");
            }
        }

        // dmg_range_type is set from an int independently of range_type.
        obj.dmg_range_type = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_can_clear(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name can_clear");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index can_clear on a nil value");
            }
        }

        // can_clear is set from an int, so scripts assign numbers here rather than true or false.
        obj.can_clear = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_target_filter_and(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_filter_and");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_filter_and on a nil value");
            }
        }

        // target_filter_and is truncated to int like the other filter fields.
        obj.target_filter_and = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_target_filter2(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name target_filter2");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index target_filter2 on a nil value");
            }
        }

        // target_filter2 gets the same int truncation as target_filter.
        obj.target_filter2 = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_is_dissipated(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCBuffSDesc obj = (CSCBuffSDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name is_dissipated");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index is_dissipated on a nil value");
            }
        }

        // is_dissipated, like can_clear, receives an int, so scripts write a number.
        obj.is_dissipated = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitArr(IntPtr L)
    {
        // Expects exactly three stack values: the instance and two numbers. A colon call
        // obj:InitArr(a, b) supplies all three, while a dot call obj.InitArr(a, b) supplies only
        // two and fails this check.
        LuaScriptMgr.CheckArgsCount(L, 3);
        // Unlike the field accessors, this method fetches its receiver through GetNetObjectSelf,
        // which is passed the type name for its own checks and messages.
        CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
        // Both arguments are cast to Int32, so a call InitArr(2.5, 4) reaches C# as InitArr(2, 4).
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        // Nothing is pushed back, so the callback returns 0 results to Lua.
        obj.InitArr(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Installs the binding on state L. Every callback above is private and is reachable only
    /// through the arrays built here.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Methods are keyed by their Lua names; New maps to _CreateCSCBuffSDesc, so scripts never
        // see the C# method name.
        LuaMethod[] regs = new LuaMethod[]
        {
    new LuaMethod("InitArr", InitArr),
    new LuaMethod("New", _CreateCSCBuffSDesc),
    new LuaMethod("GetClassType", GetClassType),
        };

        // Each LuaField pairs a Lua key with its getter and setter. The key strings are the names
        // scripts use, and the same strings appear in each accessor's error texts, so renaming a
        // field means changing both places.
        LuaField[] fields = new LuaField[]
        {
    new LuaField("id", get_id, set_id),
    new LuaField("duration", get_duration, set_duration),
    new LuaField("delay", get_delay, set_delay),
    new LuaField("interval", get_interval, set_interval),
    new LuaField("target_base", get_target_base, set_target_base),
    new LuaField("target_filter", get_target_filter, set_target_filter),
    new LuaField("range_type", get_range_type, set_range_type),
    new LuaField("range_param1", get_range_param1, set_range_param1),
    new LuaField("range_param2", get_range_param2, set_range_param2),
    new LuaField("range_param3", get_range_param3, set_range_param3),
    new LuaField("range_param4", get_range_param4, set_range_param4),
    new LuaField("max_layer", get_max_layer, set_max_layer),
    new LuaField("effects", get_effects, set_effects),
    new LuaField("target_count", get_target_count, set_target_count),
    new LuaField("armor_eff_mods", get_armor_eff_mods, set_armor_eff_mods),
    new LuaField("damage_type", get_damage_type, set_damage_type),
    new LuaField("dmg_range_type", get_dmg_range_type, set_dmg_range_type),
    new LuaField("can_clear", get_can_clear, set_can_clear),
    new LuaField("target_filter_and", get_target_filter_and, set_target_filter_and),
    new LuaField("target_filter2", get_target_filter2, set_target_filter2),
    new LuaField("is_dissipated", get_is_dissipated, set_is_dissipated),
        };

        // Hands the method and field tables to RegisterLib under the name CSCBuffSDesc, with
        // System.Object given as the base type.
        LuaScriptMgr.RegisterLib(L, "CSCBuffSDesc", typeof(CSCBuffSDesc), regs, fields, typeof(System.Object));
    }
}
