/*
 * Exposes CSCBuffCDesc to Lua: Register passes a zero-argument constructor, a type query and
 * getter/setter pairs for seven members to LuaScriptMgr.RegisterLib under the name CSCBuffCDesc.
 * Every accessor first resolves the wrapped instance from stack slot 1 and raises a Lua error when
 * it is absent; getters push one value and return 1, while setters read slot 3 and return 0. The
 * setters differ only in conversion: most truncate the Lua number to int, scale is narrowed to
 * float, and efxs goes through the array helpers with CSCBuffCEfxDesc elements.
 */
using System;
using LuaInterface;

public class CSCBuffCDescWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCBuffCDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Seven members are bound here; the setters for is_scale_with_parent and
		// is_influence_by_effect_quality take a Lua number truncated to int, so scripts set them
		// with numbers such as 0 or 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("scale", get_scale, set_scale),
			new LuaField("disp_type", get_disp_type, set_disp_type),
			new LuaField("disp_param1", get_disp_param1, set_disp_param1),
			new LuaField("efxs", get_efxs, set_efxs),
			new LuaField("is_scale_with_parent", get_is_scale_with_parent, set_is_scale_with_parent),
			new LuaField("is_influence_by_effect_quality", get_is_influence_by_effect_quality, set_is_influence_by_effect_quality),
		};

		LuaScriptMgr.RegisterLib(L, "CSCBuffCDesc", typeof(CSCBuffCDesc), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCBuffCDesc(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// Any argument, including the table passed implicitly by CSCBuffCDesc:New(), makes count
		// nonzero and sends the call to the error branch.
		if (count == 0)
		{
			CSCBuffCDesc obj = new CSCBuffCDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffCDesc.New");
			// Reached only on the error branch; zero results are reported.
			return 0;
		}		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType; each call returns that same object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A reference cast: null passes through to the check below, while an object of another
		// type throws InvalidCastException.
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// Chooses the message: a Lua table in slot 1 lacks the member, while any other value,
			// such as nil, cannot be indexed.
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
		// Exactly one value is pushed onto the stack, which is why the method returns 1 as its
		// result count.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_disp_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disp_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disp_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.disp_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_disp_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disp_param1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disp_param1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.disp_param1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efxs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxs on a nil value");
			}
		}

		// efxs is an array, so it goes through PushArray rather than Push.
		LuaScriptMgr.PushArray(L, obj.efxs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_scale_with_parent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_scale_with_parent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_scale_with_parent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.is_scale_with_parent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_influence_by_effect_quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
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

		// Slot 3 holds the assigned value, with slot 2 holding the key; truncation toward zero
		// turns 3.7 into 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters leave no results on the stack, so they return 0.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}

		// Narrowed from the Lua double to float rather than truncated as in the int setters, so
		// 2.5 stays 2.5 and 0.1 is stored as the nearest float.
		obj.scale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_disp_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disp_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disp_type on a nil value");
			}
		}

		obj.disp_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_disp_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disp_param1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disp_param1 on a nil value");
			}
		}

		// Same truncation as set_id: -1.5 from Lua becomes -1.
		obj.disp_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efxs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxs on a nil value");
			}
		}

		// Reads the array at slot 3 with element type CSCBuffCEfxDesc and assigns it as the whole
		// efxs member, replacing the previous array reference.
		obj.efxs = LuaScriptMgr.GetArrayObject<CSCBuffCEfxDesc>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_scale_with_parent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_scale_with_parent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_scale_with_parent on a nil value");
			}
		}

		// Stored as an int: a Lua value of 1 gives 1, and 0.5 gives 0.
		obj.is_scale_with_parent = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_influence_by_effect_quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCDesc obj = (CSCBuffCDesc)o;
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

		// Applies the same int truncation; this is the last accessor listed in Register.
		obj.is_influence_by_effect_quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Set when the class is first used and shared by every call to GetClassType.
	/// </summary>
	static Type classType = typeof(CSCBuffCDesc);
}
