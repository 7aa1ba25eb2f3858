/*
 * Exposes CSCNPCDesc to Lua scripts: Register hands LuaScriptMgr a constructor, a type accessor
 * and a getter/setter pair for each of ten fields under the Lua name CSCNPCDesc. Each accessor is
 * a raw Lua C callback that finds the target object at stack slot 1. Getters push the field value
 * and report one result. Setters read the new value from slot 3 and report none, converting
 * numeric fields with an int cast and storing string fields as read. Register has to run on a
 * state before scripts use any of these names.
 */
using System;
using LuaInterface;

public class CSCNPCDescWrap
{
	/// <summary>
	/// Kept once per class so GetClassType can push the same Type object on every call without
	/// repeating the typeof lookup.
	/// </summary>
	static System.Type classType = typeof(CSCNPCDesc);

	public static void Register(IntPtr L)
	{
		// Entries here become callable functions on the Lua library table, with New mapped to the
		// constructor wrapper below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCNPCDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Scripts reach a field only through the string given here, so renaming one of these
		// strings changes the Lua-visible name while leaving the C# member untouched.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("npc_type", get_npc_type, set_npc_type),
			new LuaField("res_id", get_res_id, set_res_id),
			new LuaField("name", get_name, set_name),
			new LuaField("desc", get_desc, set_desc),
			new LuaField("accept_task_show", get_accept_task_show, set_accept_task_show),
			new LuaField("finish_task_fade", get_finish_task_fade, set_finish_task_fade),
			new LuaField("def_dlog", get_def_dlog, set_def_dlog),
			new LuaField("npc_ai_tree", get_npc_ai_tree, set_npc_ai_tree),
			new LuaField("npc_buff", get_npc_buff, set_npc_buff),
		};

		// Binds methods and fields together under the Lua name CSCNPCDesc and records
		// System.Object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCNPCDesc", typeof(CSCNPCDesc), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Accepts only a call with no arguments and returns the new object as its single result. For
	/// example, CSCNPCDesc.New() pushes a fresh instance, while CSCNPCDesc.New(5) sees count 1 and
	/// raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCNPCDesc(IntPtr L)
	{
		// lua_gettop gives the number of values on the callback's stack, which here is the
		// argument count.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCNPCDesc obj = new CSCNPCDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCNPCDesc.New");
		}

		// Tells Lua that no results were pushed.
		return 0;
	}

	/// <summary>
	/// Pushes the cached CSCNPCDesc Type as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for id: slot 1 holds the indexed object, and on success the value is pushed and 1
	/// tells Lua one result is returned. Each getter below repeats these steps for a different
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// GetLuaObject maps slot 1 back to a managed object. The explicit cast then throws for an
		// object of another class before the null check is reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		// A null object is turned into a Lua error whose text depends on slot 1's type: a table
		// gives the unknown-member message, and any other type gives the nil-index message.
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

		// The Push overload is picked at compile time from the field's C# type.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_npc_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.npc_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_res_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name res_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index res_id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.res_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// The same null handling as id applies, so a nil receiver reports "attempt to index name
		// on a nil value".
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_desc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name desc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index desc on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.desc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_accept_task_show(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name accept_task_show");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index accept_task_show on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.accept_task_show);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_finish_task_fade(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finish_task_fade");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finish_task_fade on a nil value");
			}
		}

		// Pushes the stored int as a Lua number.
		LuaScriptMgr.Push(L, obj.finish_task_fade);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_def_dlog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name def_dlog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index def_dlog on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.def_dlog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_npc_ai_tree(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_ai_tree");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_ai_tree on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.npc_ai_tree);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_npc_buff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_buff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_buff on a nil value");
			}
		}

		// Last getter, same pattern as get_id.
		LuaScriptMgr.Push(L, obj.npc_buff);
		return 1;
	}

	/// <summary>
	/// Setter for id: the new value sits at slot 3, after the object at slot 1 and the member key,
	/// and 0 is returned because nothing is pushed back. Every setter below follows these steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		// The same lookup and cast as the getters, so a setter on a nil or foreign receiver fails
		// the same way before any field is written.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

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

		// The int cast truncates the Lua number toward zero, so 7.9 stores 7 and -2.5 stores -2.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_npc_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_type on a nil value");
			}
		}

		// String fields take slot 3 through GetString with no numeric conversion.
		obj.npc_type = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_res_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name res_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index res_id on a nil value");
			}
		}

		// Same truncating int conversion as id.
		obj.res_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// Writes name from slot 3 as a string. The message text above, "unknown member name name",
		// comes from the field being called name.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_desc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name desc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index desc on a nil value");
			}
		}

		obj.desc = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_accept_task_show(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name accept_task_show");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index accept_task_show on a nil value");
			}
		}

		// accept_task_show is stored as an int, so a Lua value of 1.0 becomes 1 and 0.5 becomes 0.
		obj.accept_task_show = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_finish_task_fade(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finish_task_fade");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finish_task_fade on a nil value");
			}
		}

		// Same truncating conversion as accept_task_show.
		obj.finish_task_fade = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_def_dlog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name def_dlog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index def_dlog on a nil value");
			}
		}

		// def_dlog is one of the string fields and is assigned straight from GetString.
		obj.def_dlog = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_npc_ai_tree(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_ai_tree");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_ai_tree on a nil value");
			}
		}

		// npc_ai_tree is taken as a string from slot 3.
		obj.npc_ai_tree = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_npc_buff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCNPCDesc obj = (CSCNPCDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_buff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_buff on a nil value");
			}
		}

		// Last setter. npc_buff is stored as the string read from slot 3, and nothing is returned
		// to Lua.
		obj.npc_buff = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
}
