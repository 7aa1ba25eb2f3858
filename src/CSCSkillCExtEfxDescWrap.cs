/*
 * Exposes the CSCSkillCExtEfxDesc type to Lua scripts through the LuaInterface bridge: a Lua-side
 * constructor named New, a GetClassType query, and a getter/setter pair for each of five fields.
 * Register must run on a Lua state before scripts can reach any of these. It hands the method and
 * field tables to LuaScriptMgr.RegisterLib, which wires them to the native callbacks below. Every
 * getter and setter takes the target object from stack slot 1 and reports a Lua error when that
 * slot does not resolve to an instance. Getters push one value and return 1; setters read the new
 * value from slot 3 and return 0.
 */
using LuaInterface;
using System;

public class CSCSkillCExtEfxDescWrap
{
	public CSCSkillCExtEfxDescWrap()
	{
	}

	/// <summary>
	/// Builds the table of callable methods and the table of named fields; each LuaField pairs the
	/// getter and setter that Lua uses when that member is read or assigned.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(CSCSkillCExtEfxDescWrap._CreateCSCSkillCExtEfxDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(CSCSkillCExtEfxDescWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(CSCSkillCExtEfxDescWrap.get_id), new LuaCSFunction(CSCSkillCExtEfxDescWrap.set_id)),
			new LuaField("efx_prefix", new LuaCSFunction(CSCSkillCExtEfxDescWrap.get_efx_prefix), new LuaCSFunction(CSCSkillCExtEfxDescWrap.set_efx_prefix)),
			new LuaField("ext_efxs", new LuaCSFunction(CSCSkillCExtEfxDescWrap.get_ext_efxs), new LuaCSFunction(CSCSkillCExtEfxDescWrap.set_ext_efxs)),
			new LuaField("ext_efxs_count", new LuaCSFunction(CSCSkillCExtEfxDescWrap.get_ext_efxs_count), new LuaCSFunction(CSCSkillCExtEfxDescWrap.set_ext_efxs_count)),
			new LuaField("random_type", new LuaCSFunction(CSCSkillCExtEfxDescWrap.get_random_type), new LuaCSFunction(CSCSkillCExtEfxDescWrap.set_random_type))
		};
		// Registers the type under the Lua name "CSCSkillCExtEfxDesc" with object as its base
		// type.
		LuaScriptMgr.RegisterLib(L, "CSCSkillCExtEfxDesc", typeof(CSCSkillCExtEfxDesc), array, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback lets this static method be called back from native Lua code on
	/// ahead-of-time compiled platforms; the returned int is the number of results left on the Lua
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCSkillCExtEfxDesc(IntPtr L)
	{
		// lua_gettop_32 gives the number of arguments on the stack. New accepts none, so
		// CSCSkillCExtEfxDesc.New() yields one fresh instance, while CSCSkillCExtEfxDesc.New(5)
		// takes the error branch.
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		if (num == 0)
		{
			CSCSkillCExtEfxDesc obj = new CSCSkillCExtEfxDesc();
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillCExtEfxDesc.New");
			// Zero results are reported to Lua when the argument count is wrong.
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type cached in classType as the single result.
		LuaScriptMgr.Push(L, CSCSkillCExtEfxDescWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// Slot 1 holds the Lua value being indexed; GetLuaObject maps it back to the C# object,
		// and the cast gives null when there is none.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			// The error text depends on what slot 1 is: a table means the member name was not
			// found on it, and anything else is reported as indexing a nil value.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSCSkillCExtEfxDesc.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_efx_prefix(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efx_prefix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efx_prefix on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSCSkillCExtEfxDesc.efx_prefix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ext_efxs(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ext_efxs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ext_efxs on a nil value");
			}
		}
		// PushArray sends the whole ext_efxs array to Lua as one value.
		LuaScriptMgr.PushArray(L, cSCSkillCExtEfxDesc.ext_efxs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ext_efxs_count(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ext_efxs_count");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ext_efxs_count on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSCSkillCExtEfxDesc.ext_efxs_count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_random_type(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name random_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index random_type on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSCSkillCExtEfxDesc.random_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		// The new value is in slot 3, after the object and the member key. The double from Lua is
		// truncated toward zero by the int cast, so 7.9 stores 7 and -7.9 stores -7.
		cSCSkillCExtEfxDesc.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_efx_prefix(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efx_prefix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efx_prefix on a nil value");
			}
		}
		// The string is read from slot 3 and stored as is, without numeric conversion.
		cSCSkillCExtEfxDesc.efx_prefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ext_efxs(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ext_efxs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ext_efxs on a nil value");
			}
		}
		// The array read from slot 3 replaces the whole ext_efxs reference. ext_efxs_count is not
		// touched here, since each setter writes only its own field.
		cSCSkillCExtEfxDesc.ext_efxs = LuaScriptMgr.GetArrayObject<CSCExtEfxOne>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ext_efxs_count(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ext_efxs_count");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ext_efxs_count on a nil value");
			}
		}
		// Truncates the same way as id, so 3.5 is stored as 3.
		cSCSkillCExtEfxDesc.ext_efxs_count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_random_type(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillCExtEfxDesc cSCSkillCExtEfxDesc = (CSCSkillCExtEfxDesc)luaObject;
		if (cSCSkillCExtEfxDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name random_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index random_type on a nil value");
			}
		}
		cSCSkillCExtEfxDesc.random_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Set once at type initialization and returned by GetClassType on every call.
	/// </summary>
	private static Type classType = typeof(CSCSkillCExtEfxDesc);
}
