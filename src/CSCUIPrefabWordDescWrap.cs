/*
 * Binds CSCUIPrefabWordDesc to Lua with a zero-argument constructor, a GetClassType function, and
 * two fields, id and content, each read and written through a getter/setter pair. Every field
 * callback finds the object in stack slot 1 and raises a Lua error naming the field when none is
 * found. Setters take the new value from slot 3.
 */
using System;
using System.Text;
using LuaInterface;

public class CSCUIPrefabWordDescWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUIPrefabWordDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// These two names are the only members scripts can read or assign through this wrapper;
		// each must match the strings used in its callbacks' error messages.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("content", get_content, set_content),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUIPrefabWordDesc", typeof(CSCUIPrefabWordDesc), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCSCUIPrefabWordDesc(IntPtr L)
	{
		// As in CSCTestConfWrap, only New() with an empty argument list creates an instance; any
		// argument leads to the error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCUIPrefabWordDesc obj = new CSCUIPrefabWordDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUIPrefabWordDesc.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)o;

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
	static int get_content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// Slot 1 is the receiver; a null result triggers the type-dependent error message below.
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		// The string overload of Push is chosen from content's declared type.
		LuaScriptMgr.Push(L, obj.content);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)o;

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

		// The cast truncates toward zero, so assigning 3.7 from Lua stores 3 and -2.5 stores -2.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		// GetString reads slot 3 as a string and replaces content entirely.
		obj.content = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Initialized before first static access, so GetClassType always finds it set.
	/// </summary>
	static Type classType = typeof(CSCUIPrefabWordDesc);
}
