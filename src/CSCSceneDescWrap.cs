/*
 * Exposes CSCSceneDesc to Lua with a New constructor, GetClassType, and a getter and setter for
 * each of id, scene_type and monster_active_distance, all registered through
 * LuaScriptMgr.RegisterLib. Every accessor takes the object from stack slot 1 and raises a Lua
 * error when none is there. It then pushes the member as one result, or stores slot 3 into it and
 * returns none. All three setters truncate the script's number to int.
 */
using System;
using LuaInterface;

public class CSCSceneDescWrap
{
	/// <summary>
	/// The names in these tables are the keys scripts use. Each field entry needs both its get_ and
	/// set_ callback defined below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCSceneDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("scene_type", get_scene_type, set_scene_type),
			new LuaField("monster_active_distance", get_monster_active_distance, set_monster_active_distance),
		};

		LuaScriptMgr.RegisterLib(L, "CSCSceneDesc", typeof(CSCSceneDesc), regs, fields, typeof(object));
	}

	static Type classType = typeof(CSCSceneDesc);

	/// <summary>
	/// Accepts only a call with no arguments. CSCSceneDesc.New() returns one new instance, while
	/// CSCSceneDesc:New() passes the table as an argument and raises the error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCSCSceneDesc(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCSceneDesc obj = new CSCSceneDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSceneDesc.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Slot 1 is the object being indexed. A non-null value of another type throws
    /// InvalidCastException at the cast.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneDesc obj = (CSCSceneDesc)o;

        // A Lua table in slot 1 gets the unknown-member message, and anything else gets the
        // nil-index message. luaL_error raises the error, so the push below runs only with a real
        // object.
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

        LuaScriptMgr.Push(L, obj.id);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_scene_type(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneDesc obj = (CSCSceneDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name scene_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index scene_type on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.scene_type);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_monster_active_distance(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneDesc obj = (CSCSceneDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name monster_active_distance");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index monster_active_distance on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.monster_active_distance);
        return 1;
    }

    /// <summary>
    /// Slot 3 holds the assigned value, after the object in slot 1 and the key in slot 2. Nothing
    /// is pushed, hence the return of 0.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneDesc obj = (CSCSceneDesc)o;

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

        // The int cast truncates toward zero, so writing 3.7 stores 3.
        obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_scene_type(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneDesc obj = (CSCSceneDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name scene_type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index scene_type on a nil value");
            }
        }

        // scene_type is stored as a truncated int too. Writing 2.0 or 2.9 both store 2.
        obj.scene_type = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_monster_active_distance(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CSCSceneDesc obj = (CSCSceneDesc)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name monster_active_distance");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index monster_active_distance on a nil value");
            }
        }

        // Fractional distances are cut off. Writing 12.5 stores 12, and writing -0.5 stores 0.
        obj.monster_active_distance = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
}
