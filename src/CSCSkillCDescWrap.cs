/*
 * Exposes CSCSkillCDesc objects to Lua under the name CSCSkillCDesc. Register installs a
 * constructor, a type query and one getter/setter pair for each data member. When Lua reads a
 * member, the matching get_ callback takes the wrapped object from stack slot 1 and pushes the
 * member's value. When Lua writes a member, the set_ callback converts the value in slot 3 to the
 * member's C# type and stores it. Every accessor first checks that slot 1 held a CSCSkillCDesc and
 * otherwise raises a Lua error naming the member. The only shared state is the static classType,
 * which GetClassType reads.
 */
using LuaInterface;
using System;

/// <summary>
/// All members are static, so the wrapper keeps no per-object state of its own. Each callback works
/// only on the CSCSkillCDesc it finds on the Lua stack of the state L passed to it.
/// </summary>
public class CSCSkillCDescWrap
{
    /// <summary>
    /// Builds the method table and the field table, then hands both to LuaScriptMgr.RegisterLib for
    /// the state L. Each callback below is reachable from Lua only through an entry in one of these
    /// two tables.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Callable entries. New maps to the zero-argument constructor wrapper and GetClassType
        // returns the System.Type. Methods of CSCSkillCDesc that are not listed here are not
        // reachable through this registration.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", _CreateCSCSkillCDesc),
            new LuaMethod("GetClassType", GetClassType),
		};

        // Each entry pairs a Lua-visible name with its getter and setter. The names match the C#
        // member names exactly. Renaming a member means updating this string, both delegates and
        // the two error messages inside each of the two accessors.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("id", get_id, set_id),
            new LuaField("skillClass", get_skillClass, set_skillClass),
            new LuaField("atkAnim1", get_atkAnim1, set_atkAnim1),
            new LuaField("atkEfx1", get_atkEfx1, set_atkEfx1),
            new LuaField("atkEfx1Delay", get_atkEfx1Delay, set_atkEfx1Delay),
            new LuaField("bulletEfx", get_bulletEfx, set_bulletEfx),
            new LuaField("hitEfx1", get_hitEfx1, set_hitEfx1),
            new LuaField("hitDelay", get_hitDelay, set_hitDelay),
            new LuaField("ints", get_ints, set_ints),
            new LuaField("floats", get_floats, set_floats),
            new LuaField("strings", get_strings, set_strings),
            new LuaField("hit_efx1_anchor", get_hit_efx1_anchor, set_hit_efx1_anchor),
            new LuaField("atk_efx1_duration", get_atk_efx1_duration, set_atk_efx1_duration),
            new LuaField("hit_efx1_duration", get_hit_efx1_duration, set_hit_efx1_duration),
            new LuaField("atk_efx1_follow_anchor", get_atk_efx1_follow_anchor, set_atk_efx1_follow_anchor),
            new LuaField("atk_efx1_inherit_rot", get_atk_efx1_inherit_rot, set_atk_efx1_inherit_rot),
            new LuaField("hit_efx1_follow_anchor", get_hit_efx1_follow_anchor, set_hit_efx1_follow_anchor),
            new LuaField("hit_efx1_inherit_rot", get_hit_efx1_inherit_rot, set_hit_efx1_inherit_rot),
            new LuaField("atk_efx1_lookat_target", get_atk_efx1_lookat_target, set_atk_efx1_lookat_target),
            new LuaField("is_influence_by_effect_quality", get_is_influence_by_effect_quality, set_is_influence_by_effect_quality),
            new LuaField("camera_smoth_damping", get_camera_smoth_damping, set_camera_smoth_damping),
            new LuaField("camera_smoth_forward_distance", get_camera_smoth_forward_distance, set_camera_smoth_forward_distance),
        };

        // Registers under the Lua name CSCSkillCDesc. It passes the C# type, both tables and
        // System.Object as the parent type.
        LuaScriptMgr.RegisterLib(L, "CSCSkillCDesc", typeof(CSCSkillCDesc), regs, fields, typeof(System.Object));
    }

    /// <summary>
    /// Lua-callable constructor. The MonoPInvokeCallback attribute, repeated on every callback
    /// here, marks the static method as called from native Lua code. Ahead-of-time compiled Mono
    /// targets need this for delegates handed to native code.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCSCSkillCDesc(IntPtr L)
    {
        // lua_gettop gives the number of arguments Lua passed. CSCSkillCDesc.New() passes 0 and
        // succeeds. CSCSkillCDesc:New() passes the receiver as an implicit first argument, so
        // count is 1 and the error branch runs.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            CSCSkillCDesc obj = new CSCSkillCDesc();
            // Pushes the new object onto the Lua stack. Returning 1 tells Lua that one result is
            // waiting there.
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error carrying this message, so the script sees a failed
            // call rather than a nil result. The return 0 only satisfies the C# signature.
            LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillCDesc.New");
            return 0;
        }
    }

    /// <summary>
    /// Reads no arguments, so a receiver passed by colon syntax is ignored. Always pushes the same
    /// cached Type object and reports one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Getter for id. Slot 1 holds the indexed object; slot 2 would hold the key, but it is never
    /// read because each member has its own callback. Pushes one value and returns 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_id(IntPtr L)
    {
        // GetLuaObject maps the value in slot 1 back to the C# object it wraps. The cast then
        // views that object as CSCSkillCDesc.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        // A null obj means slot 1 gave no CSCSkillCDesc. The message then depends on the Lua type
        // found there: a table yields unknown member name id, and anything else, such as nil,
        // yields attempt to index id on a nil value.
        if (obj == null)
        {
            // lua_type reads only the type tag of slot 1 and does not convert the value, so
            // checking it here leaves the stack as it was.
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

        // The setter fills id through an Int32 cast, so a Lua script reading it back always gets a
        // whole number.
        LuaScriptMgr.Push(L, obj.id);
        return 1;
    }

    /// <summary>
    /// Same pattern as get_id, for skillClass. A value written as 3.7 through set_skillClass reads
    /// back here as 3, because the setter truncates.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_skillClass(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name skillClass");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index skillClass on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.skillClass);
        return 1;
    }

    /// <summary>
    /// Returns atkAnim1, which set_atkAnim1 fills from GetString. Lua therefore reads back the same
    /// text it last assigned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_atkAnim1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atkAnim1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atkAnim1 on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.atkAnim1);
        return 1;
    }

    /// <summary>
    /// Returns atkEfx1, a string member written by set_atkEfx1 through GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_atkEfx1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atkEfx1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atkEfx1 on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.atkEfx1);
        return 1;
    }

    /// <summary>
    /// atkEfx1Delay is narrowed to Single when written. Assigning 0.1 from Lua therefore reads back
    /// as the float nearest 0.1, about 0.100000001, not the exact double 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_atkEfx1Delay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atkEfx1Delay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atkEfx1Delay on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.atkEfx1Delay);
        return 1;
    }

    /// <summary>
    /// Returns bulletEfx, a string member. The null check and its two messages mirror every other
    /// accessor, so only the member name differs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_bulletEfx(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name bulletEfx");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index bulletEfx on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.bulletEfx);
        return 1;
    }

    /// <summary>
    /// Returns hitEfx1, a string member written by set_hitEfx1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hitEfx1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hitEfx1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hitEfx1 on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.hitEfx1);
        return 1;
    }

    /// <summary>
    /// hitDelay is stored as Single, so a value like 0.25, which is exactly representable, reads
    /// back unchanged, while 0.1 comes back slightly off.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hitDelay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hitDelay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hitDelay on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.hitDelay);
        return 1;
    }

    /// <summary>
    /// Array members use PushArray instead of Push to send the whole ints array to Lua. Its setter
    /// uses GetArrayNumber&lt;Int32&gt;, so the element type is Int32 on both read and write.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ints(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ints");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ints on a nil value");
            }
        }

        // The element conversion for the array is left entirely to PushArray. This callback pushes
        // one value either way and reports one result.
        LuaScriptMgr.PushArray(L, obj.ints);
        return 1;
    }

    /// <summary>
    /// Array getter for floats. On write, set_floats converts elements with
    /// GetArrayNumber&lt;Single&gt;, so they carry the same Single rounding as atkEfx1Delay.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_floats(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name floats");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index floats on a nil value");
            }
        }

        LuaScriptMgr.PushArray(L, obj.floats);
        return 1;
    }

    /// <summary>
    /// Array getter for strings. On write, set_strings fills the array through GetArrayString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_strings(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name strings");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index strings on a nil value");
            }
        }

        LuaScriptMgr.PushArray(L, obj.strings);
        return 1;
    }

    /// <summary>
    /// Returns hit_efx1_anchor, a string member written through GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hit_efx1_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_anchor on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.hit_efx1_anchor);
        return 1;
    }

    /// <summary>
    /// atk_efx1_duration is a Single member. A written 1.5 survives the round trip exactly; a
    /// written 0.3 does not.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_atk_efx1_duration(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_duration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_duration on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.atk_efx1_duration);
        return 1;
    }

    /// <summary>
    /// hit_efx1_duration is a Single member, narrowed on write like atk_efx1_duration.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hit_efx1_duration(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_duration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_duration on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.hit_efx1_duration);
        return 1;
    }

    /// <summary>
    /// atk_efx1_follow_anchor is an integer member. Lua gets back the truncated value the setter
    /// stored, for example 1 after writing 1.9.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_atk_efx1_follow_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_follow_anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_follow_anchor on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.atk_efx1_follow_anchor);
        return 1;
    }

    /// <summary>
    /// atk_efx1_inherit_rot is stored through an Int32 cast, so Lua reads it back as a whole
    /// number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_atk_efx1_inherit_rot(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_inherit_rot");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_inherit_rot on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.atk_efx1_inherit_rot);
        return 1;
    }

    /// <summary>
    /// hit_efx1_follow_anchor is an integer member written through an Int32 cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hit_efx1_follow_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_follow_anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_follow_anchor on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.hit_efx1_follow_anchor);
        return 1;
    }

    /// <summary>
    /// hit_efx1_inherit_rot is an integer member written through an Int32 cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hit_efx1_inherit_rot(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_inherit_rot");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_inherit_rot on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.hit_efx1_inherit_rot);
        return 1;
    }

    /// <summary>
    /// atk_efx1_lookat_target is an integer member written through an Int32 cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_atk_efx1_lookat_target(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_lookat_target");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_lookat_target on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.atk_efx1_lookat_target);
        return 1;
    }

    /// <summary>
    /// is_influence_by_effect_quality is held as an Int32 rather than a bool, so Lua sees a number
    /// here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_is_influence_by_effect_quality(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name is_influence_by_effect_quality");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index is_influence_by_effect_quality on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.is_influence_by_effect_quality);
        return 1;
    }

    /// <summary>
    /// camera_smoth_damping is written from GetNumber with no cast. Unlike the Single members, no
    /// narrowing happens in this file on its way in or out.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_camera_smoth_damping(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name camera_smoth_damping");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index camera_smoth_damping on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.camera_smoth_damping);
        return 1;
    }

    /// <summary>
    /// camera_smoth_forward_distance is written from GetNumber with no cast, like
    /// camera_smoth_damping.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_camera_smoth_forward_distance(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name camera_smoth_forward_distance");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index camera_smoth_forward_distance on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.camera_smoth_forward_distance);
        return 1;
    }

    /// <summary>
    /// Setter for id. For a Lua assignment obj.id = v, slot 1 holds the object, slot 2 the key and
    /// slot 3 the new value, which is why the value is read from index 3. Returns 0 because an
    /// assignment yields no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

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

        // The Int32 cast truncates toward zero: 7.9 becomes 7 and -7.9 becomes -7.
        obj.id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for skillClass. It performs the same slot-1 check as its getter, so a bad receiver
    /// fails with identical messages for reads and writes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_skillClass(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name skillClass");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index skillClass on a nil value");
            }
        }

        // Truncating cast. A Lua value of 2.5 stores 2.
        obj.skillClass = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for atkAnim1. The value in slot 3 is converted by GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_atkAnim1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atkAnim1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atkAnim1 on a nil value");
            }
        }

        // Replaces the whole string reference; there is no validation of the text.
        obj.atkAnim1 = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for atkEfx1. The string is taken from slot 3 through GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_atkEfx1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atkEfx1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atkEfx1 on a nil value");
            }
        }

        obj.atkEfx1 = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for atkEfx1Delay. It reads slot 3 as a number and then narrows it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_atkEfx1Delay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atkEfx1Delay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atkEfx1Delay on a nil value");
            }
        }

        // The Single cast rounds to float precision. For example, 0.1 is stored as about
        // 0.100000001, and that is what later reads return.
        obj.atkEfx1Delay = (System.Single)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for bulletEfx, a string member read from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_bulletEfx(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name bulletEfx");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index bulletEfx on a nil value");
            }
        }

        obj.bulletEfx = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for hitEfx1, a string member read from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hitEfx1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hitEfx1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hitEfx1 on a nil value");
            }
        }

        obj.hitEfx1 = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for hitDelay. It narrows the number to Single in the same way as atkEfx1Delay.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hitDelay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hitDelay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hitDelay on a nil value");
            }
        }

        obj.hitDelay = (System.Single)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for ints. It builds an Int32 array from the value in slot 3 with
    /// GetArrayNumber&lt;Int32&gt;.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ints(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ints");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ints on a nil value");
            }
        }

        // Assigns a new array reference to the field rather than updating the existing elements in
        // place.
        obj.ints = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for floats. It builds a Single array from slot 3 with GetArrayNumber&lt;Single&gt;.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_floats(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name floats");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index floats on a nil value");
            }
        }

        obj.floats = LuaScriptMgr.GetArrayNumber<System.Single>(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for strings. It builds a string array from slot 3 with GetArrayString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_strings(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name strings");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index strings on a nil value");
            }
        }

        obj.strings = LuaScriptMgr.GetArrayString(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for hit_efx1_anchor, a string member read from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hit_efx1_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_anchor on a nil value");
            }
        }

        obj.hit_efx1_anchor = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for atk_efx1_duration. The number from slot 3 is narrowed to Single.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_atk_efx1_duration(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_duration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_duration on a nil value");
            }
        }

        obj.atk_efx1_duration = (System.Single)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for hit_efx1_duration. The number from slot 3 is narrowed to Single.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hit_efx1_duration(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_duration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_duration on a nil value");
            }
        }

        obj.hit_efx1_duration = (System.Single)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for atk_efx1_follow_anchor. The number from slot 3 is truncated to Int32, so 0.9
    /// stores 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_atk_efx1_follow_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_follow_anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_follow_anchor on a nil value");
            }
        }

        obj.atk_efx1_follow_anchor = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for atk_efx1_inherit_rot. The number is truncated to Int32.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_atk_efx1_inherit_rot(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_inherit_rot");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_inherit_rot on a nil value");
            }
        }

        obj.atk_efx1_inherit_rot = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for hit_efx1_follow_anchor. The number is truncated to Int32.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hit_efx1_follow_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_follow_anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_follow_anchor on a nil value");
            }
        }

        obj.hit_efx1_follow_anchor = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for hit_efx1_inherit_rot. The number is truncated to Int32.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hit_efx1_inherit_rot(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hit_efx1_inherit_rot");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hit_efx1_inherit_rot on a nil value");
            }
        }

        obj.hit_efx1_inherit_rot = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for atk_efx1_lookat_target. The number is truncated to Int32.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_atk_efx1_lookat_target(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name atk_efx1_lookat_target");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index atk_efx1_lookat_target on a nil value");
            }
        }

        obj.atk_efx1_lookat_target = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for is_influence_by_effect_quality. Lua must pass a number, which is truncated to
    /// Int32; for example, 1.0 stores 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_is_influence_by_effect_quality(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name is_influence_by_effect_quality");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index is_influence_by_effect_quality on a nil value");
            }
        }

        obj.is_influence_by_effect_quality = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for camera_smoth_damping. The GetNumber result is assigned directly, with no cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_camera_smoth_damping(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name camera_smoth_damping");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index camera_smoth_damping on a nil value");
            }
        }

        obj.camera_smoth_damping = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for camera_smoth_forward_distance. The GetNumber result is assigned directly, as for
    /// camera_smoth_damping.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_camera_smoth_forward_distance(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSkillCDesc obj = (CSCSkillCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name camera_smoth_forward_distance");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index camera_smoth_forward_distance on a nil value");
            }
        }

        obj.camera_smoth_forward_distance = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Type of CSCSkillCDesc, set once by the static initializer and pushed by GetClassType.
    /// Initialization happens before the first static access, so GetClassType never sees it unset.
    /// </summary>
    static Type classType = typeof(CSCSkillCDesc);
}
