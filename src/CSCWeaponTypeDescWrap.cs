/*
 * Exposes CSCWeaponTypeDesc objects to Lua scripts. Register builds a table of callable functions
 * and a table of named fields, pairs each field with a getter and a setter, and hands both to
 * LuaScriptMgr.RegisterLib under the global name CSCWeaponTypeDesc. Every callback is a static
 * function that reads its inputs from the Lua stack and returns how many results it pushed back.
 * The field accessors share one pattern: fetch the wrapped object from stack slot 1, raise a Lua
 * error when none is found, then read or write a single member. Register has to run on a state
 * before scripts use the name.
 */
using System;
using UnityEngine;
using LuaInterface;

public class CSCWeaponTypeDescWrap
{
	public static void Register(IntPtr L)
	{
        LuaMethod[] methods = new LuaMethod[]
        {
			new LuaMethod("New", _CreateCSCWeaponTypeDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField binds a Lua-visible name to a getter and a setter, and the names match the
		// members on CSCWeaponTypeDesc that those accessors read and write.
		LuaField[] fields = new LuaField[] 
		{
			new LuaField("id", get_id, set_id),
			new LuaField("normal_attack", get_normal_attack, set_normal_attack),
			new LuaField("ultimate_skill", get_ultimate_skill, set_ultimate_skill),
			new LuaField("animator", get_animator, set_animator),
			new LuaField("weapon_filter", get_weapon_filter, set_weapon_filter),
		};

		// The last argument gives System.Object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCWeaponTypeDesc", typeof(CSCWeaponTypeDesc), methods, fields, typeof(System.Object));
	}

    /// <summary>
    /// The attribute marks a static method that native Lua code calls back into, which Mono's
    /// ahead-of-time platforms require for such callbacks.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCWeaponTypeDesc(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which at the start of a call is the
		// argument count.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the no-argument form is supported. CSCWeaponTypeDesc.New() builds an object, while
		// CSCWeaponTypeDesc:New() also passes the library table in slot 1, so count is 1 and the
		// call takes the error branch.
		if (count == 0)
		{
			CSCWeaponTypeDesc obj = new CSCWeaponTypeDesc();
			// PushObject leaves the new object on the stack, and returning 1 tells Lua there is
			// one result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCWeaponTypeDesc.New");
		}

		// This line is reached only after the error branch. C# needs a return on every path, and 0
		// means no results.
		return 0;
	}

	/// <summary>
	/// The Type is cached once for the class, so GetClassType pushes the same instance on every
	/// call.
	/// </summary>
	static Type classType = typeof(CSCWeaponTypeDesc);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_id(IntPtr L)
    {
        // Slot 1 holds whatever Lua indexed, such as the w in w.id. GetLuaObject maps it back to
        // the C# object, and a null result is handled below.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            // A table in slot 1 means something other than a wrapped object was indexed, so the
            // message reports an unknown member. Any other value, such as nil, gets the nil-index
            // message.
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name id");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index id on a nil value");
            }
        }

        // Push converts the int member to a Lua number, and 1 is the result count.
        LuaScriptMgr.Push(L, v.id);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_normal_attack(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name normal_attack");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index normal_attack on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.normal_attack);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ultimate_skill(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ultimate_skill");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ultimate_skill on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.ultimate_skill);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_animator(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name animator");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
            }
        }

        // animator is a string, so this pushes a Lua string rather than a number.
        LuaScriptMgr.Push(L, v.animator);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_weapon_filter(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name weapon_filter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index weapon_filter on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.weapon_filter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name id");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index id on a nil value");
            }
        }

        // In an assignment such as w.id = 7.9, the stack holds the object in slot 1, the field
        // name in slot 2 and the value in slot 3. The cast truncates the double toward zero, so
        // this stores 7, and -7.9 would store -7.
        v.id = (int)LuaScriptMgr.GetNumber(L, 3);
        // Setters push nothing, so they return 0.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_normal_attack(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name normal_attack");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index normal_attack on a nil value");
            }
        }

        v.normal_attack = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ultimate_skill(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ultimate_skill");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ultimate_skill on a nil value");
            }
        }

        v.ultimate_skill = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_animator(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name animator");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
            }
        }

        // Unlike the other four fields, animator is read from slot 3 as a string instead of being
        // truncated to an int.
        v.animator = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_weapon_filter(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCWeaponTypeDesc v = (CSCWeaponTypeDesc)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name weapon_filter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index weapon_filter on a nil value");
            }
        }

        // The same truncation as set_id applies: 3.9 stores 3.
        v.weapon_filter = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

}
