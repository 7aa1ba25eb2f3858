/*
 * Exposes CSCSceneCDesc to Lua scripts. Register builds a method table with New and GetClassType,
 * and a field table that pairs a getter and a setter for each of eleven members, then passes both
 * to LuaScriptMgr.RegisterLib. Every accessor is a Lua C callback that takes the target object
 * from stack slot 1 and raises a Lua error when no CSCSceneCDesc is found there. A getter pushes
 * the member's value as one result. A setter copies stack slot 3 into the member and returns no
 * results, casting numbers to int or float and reading the other members as strings.
 */
using System;
using LuaInterface;

public class CSCSceneCDescWrap
{
	/// <summary>
	/// The string names given here are the keys that Lua code uses. Renaming one changes what
	/// scripts must write, while the C# callbacks behind it stay the same. The last argument passes
	/// typeof(object) to RegisterLib as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCSceneCDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry links a script-visible name to its get_ and set_ callbacks. Adding a member
		// takes an entry here and a matching accessor pair below; without both, this wrapper gives
		// Lua no way to reach it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("high_path", get_high_path, set_high_path),
			new LuaField("medium_path", get_medium_path, set_medium_path),
			new LuaField("low_path", get_low_path, set_low_path),
			new LuaField("baked_unit_ambient", get_baked_unit_ambient, set_baked_unit_ambient),
			new LuaField("fake_shadow_angle", get_fake_shadow_angle, set_fake_shadow_angle),
			new LuaField("fake_shadow_offset_x", get_fake_shadow_offset_x, set_fake_shadow_offset_x),
			new LuaField("fake_shadow_offset_y", get_fake_shadow_offset_y, set_fake_shadow_offset_y),
			new LuaField("fake_shadow_length", get_fake_shadow_length, set_fake_shadow_length),
			new LuaField("fake_shadow_mat", get_fake_shadow_mat, set_fake_shadow_mat),
			new LuaField("planar_shadow_color", get_planar_shadow_color, set_planar_shadow_color),
		};

		LuaScriptMgr.RegisterLib(L, "CSCSceneCDesc", typeof(CSCSceneCDesc), regs, fields, typeof(object));
	}

	/// <summary>
	/// GetClassType pushes this cached Type, so every call hands Lua the same Type instance.
	/// </summary>
	static Type classType = typeof(CSCSceneCDesc);

	/// <summary>
	/// Only a call with no arguments constructs an object. CSCSceneCDesc.New() pushes one new
	/// instance and reports 1 result. New(5), or the colon form CSCSceneCDesc:New(), which passes
	/// the table itself as an argument, leaves count at 1 and raises the error below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCSCSceneCDesc(IntPtr L)
	{
		// lua_gettop returns how many arguments are on this call's stack.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCSceneCDesc obj = new CSCSceneCDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises the Lua error; the return that follows only gives the method a value
		// on every path.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSceneCDesc.New");
		return 0;
	}

	/// <summary>
	/// Ignores any arguments and reports exactly one pushed result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Every get_ method below has this shape. Slot 1 holds the object being indexed, and
    /// GetLuaObject fetches it. A non-null object of some other type throws InvalidCastException at
    /// the cast, before the null check runs.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        // A null here means slot 1 held no wrapped instance. A Lua table in that slot gets the
        // unknown-member message, and any other value gets the nil-index message.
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

        // This line runs only when obj is not null, because luaL_error raises a Lua error instead
        // of continuing. Returning 1 tells Lua that one value was pushed.
        LuaScriptMgr.Push(L, obj.id);
        return 1;
    }

    /// <summary>
    /// This differs from get_id only in the member it reads and the name in its two error strings.
    /// Renaming the field means updating all three together.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_high_path(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name high_path");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index high_path on a nil value");
            }
        }

        // set_high_path fills this member from GetString, so scripts read back whatever string
        // they last stored.
        LuaScriptMgr.Push(L, obj.high_path);
        return 1;
    }

    /// <summary>
    /// Same null check and error split as get_high_path, applied to medium_path.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_medium_path(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name medium_path");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index medium_path on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.medium_path);
        return 1;
    }

    /// <summary>
    /// Same null check and error split as get_high_path, applied to low_path.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_low_path(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name low_path");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index low_path on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.low_path);
        return 1;
    }

    /// <summary>
    /// The matching setter reads this member with GetString, so scripts exchange it as a string and
    /// not as a number or table.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_baked_unit_ambient(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name baked_unit_ambient");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index baked_unit_ambient on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.baked_unit_ambient);
        return 1;
    }

    /// <summary>
    /// The setter narrows the script's number to float. A value read back here can therefore differ
    /// from what was written: storing 0.1 returns about 0.100000001490116.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_fake_shadow_angle(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_angle");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_angle on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fake_shadow_angle);
        return 1;
    }

    /// <summary>
    /// Float member. Reads follow the same narrowing as fake_shadow_angle.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_fake_shadow_offset_x(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_offset_x");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_offset_x on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fake_shadow_offset_x);
        return 1;
    }

    /// <summary>
    /// Float member, handled the same way as fake_shadow_offset_x.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_fake_shadow_offset_y(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_offset_y");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_offset_y on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fake_shadow_offset_y);
        return 1;
    }

    /// <summary>
    /// Float member. The setter casts the script's number with (float) before storing it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_fake_shadow_length(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_length");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_length on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fake_shadow_length);
        return 1;
    }

    /// <summary>
    /// String member. The setter reads it with GetString.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_fake_shadow_mat(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_mat");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_mat on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fake_shadow_mat);
        return 1;
    }

    /// <summary>
    /// String member. Its setter also uses GetString, so scripts pass and receive text here.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_planar_shadow_color(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name planar_shadow_color");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index planar_shadow_color on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.planar_shadow_color);
        return 1;
    }

    /// <summary>
    /// Every set_ method has this shape. It is called with the object in slot 1, the member name in
    /// slot 2 and the new value in slot 3, following the object, key, value order of a Lua
    /// assignment metamethod. It returns 0 because it pushes nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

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

        // GetNumber gives a double, and the int cast truncates toward zero. A script writing 7.9
        // stores 7, and one writing -7.9 stores -7.
        obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Stores slot 3 as a string into high_path after the same missing-object check the getters
    /// use.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_high_path(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name high_path");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index high_path on a nil value");
            }
        }

        // The path text is not checked here; it goes straight into the member.
        obj.high_path = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Same as set_high_path, writing medium_path.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_medium_path(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name medium_path");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index medium_path on a nil value");
            }
        }

        obj.medium_path = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Same as set_high_path, writing low_path.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_low_path(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name low_path");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index low_path on a nil value");
            }
        }

        obj.low_path = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes baked_unit_ambient from slot 3 as a string, matching what get_baked_unit_ambient
    /// pushes back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_baked_unit_ambient(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name baked_unit_ambient");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index baked_unit_ambient on a nil value");
            }
        }

        obj.baked_unit_ambient = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// The (float) cast narrows the script's double. Values beyond float range become infinity:
    /// writing 1e40 stores positive infinity. Small fractions also lose precision.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_fake_shadow_angle(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_angle");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_angle on a nil value");
            }
        }

        obj.fake_shadow_angle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Narrows slot 3 to float, as set_fake_shadow_angle does.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_fake_shadow_offset_x(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_offset_x");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_offset_x on a nil value");
            }
        }

        obj.fake_shadow_offset_x = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Narrows slot 3 to float, as set_fake_shadow_offset_x does.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_fake_shadow_offset_y(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_offset_y");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_offset_y on a nil value");
            }
        }

        obj.fake_shadow_offset_y = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Narrows slot 3 to float. Writing 2.5 stores exactly 2.5, because that value fits in a float.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_fake_shadow_length(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_length");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_length on a nil value");
            }
        }

        obj.fake_shadow_length = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Stores slot 3 as a string into fake_shadow_mat. No lookup or conversion happens in this
    /// method.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_fake_shadow_mat(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fake_shadow_mat");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fake_shadow_mat on a nil value");
            }
        }

        obj.fake_shadow_mat = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Stores slot 3 as a string into planar_shadow_color. The text is not parsed or checked here.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_planar_shadow_color(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneCDesc obj = (CSCSceneCDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name planar_shadow_color");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index planar_shadow_color on a nil value");
            }
        }

        obj.planar_shadow_color = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
}
