/*
 * Exposes CSCPetDesc to Lua. Register installs a Lua library named CSCPetDesc with a constructor,
 * a class-type query and a getter/setter pair for each of ten members. Each accessor takes the
 * target object from Lua stack slot 1 and raises a Lua error when that lookup yields null.
 * Otherwise a getter pushes the member as one result, and a setter assigns it from slot 3 and
 * returns no results. name and icon travel as strings and six members as numbers cast to int on
 * write, while revive_cost and born_attr move as object references through PushObject and
 * GetNetObject. Register must run on a state before Lua code can reach any of these names, and the
 * only shared state is the static classType.
 */
using System;
using LuaInterface;
				
public class CSCPetDescWrap
{
	/// <summary>
	/// Builds the method and field tables and hands them to LuaScriptMgr.RegisterLib in one call,
	/// so a member missing from either table here cannot be reached from Lua even if it has a
	/// wrapper below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua-callable functions on the library: New builds an instance and GetClassType returns
		// the wrapped Type.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCPetDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry ties a Lua key to its getter and setter. The key string is what Lua code
		// indexes, so renaming a C# member requires changing the string here as well as the
		// accessor body.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("name", get_name, set_name),
			new LuaField("race", get_race, set_race),
			new LuaField("icon", get_icon, set_icon),
			new LuaField("stars", get_stars, set_stars),
			new LuaField("clone_num", get_clone_num, set_clone_num),
			new LuaField("upgrade_xp", get_upgrade_xp, set_upgrade_xp),
			new LuaField("mutate_xp", get_mutate_xp, set_mutate_xp),
			new LuaField("mutate_pet", get_mutate_pet, set_mutate_pet),
			new LuaField("revive_cost", get_revive_cost, set_revive_cost),
			new LuaField("born_attr", get_born_attr, set_born_attr),
		};

		// System.Object is passed as the base type, so no parent wrapper's members are inherited
		// through this registration.
		LuaScriptMgr.RegisterLib(L, "CSCPetDesc", typeof(CSCPetDesc), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCPetDesc(IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack, which is how the constructor
		// tells New() from New(x).
		int count = LuaDLL.lua_gettop_32(L);

		// Only the zero-argument form is supported. A call such as CSCPetDesc.New(5) has a count
		// of 1 and goes to the error branch.
		if (count == 0)
		{
			CSCPetDesc obj = new CSCPetDesc();
			// The fresh instance is pushed as a reference, so later field writes from Lua change
			// this same C# object.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message, reported at the Lua call site
			// of New.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCPetDesc.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the shared static classType rather than calling GetType, so the answer does not
		// depend on any instance being on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		// Slot 1 holds the object being indexed; GetLuaObject maps it back to the C# object
		// registered for it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		// A null result means slot 1 did not map to an object. The message then depends on what
		// Lua actually passed.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A table in slot 1 is taken to be indexed with a key this class lacks. Anything else,
			// such as nil, produces the nil-index message below.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// The getter returns exactly one value, which is why it returns 1.
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_race(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name race");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index race on a nil value");
			}
		}

		// race is pushed as a plain number, which copies its current value. Later writes from Lua
		// go through set_race and do not alter values already read.
		LuaScriptMgr.Push(L, obj.race);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name icon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index icon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.icon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stars(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name stars");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index stars on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.stars);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clone_num(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clone_num");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clone_num on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.clone_num);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_upgrade_xp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name upgrade_xp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index upgrade_xp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.upgrade_xp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mutate_xp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mutate_xp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mutate_xp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mutate_xp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mutate_pet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mutate_pet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mutate_pet on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mutate_pet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_revive_cost(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name revive_cost");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index revive_cost on a nil value");
			}
		}

		// Unlike the number and string members, revive_cost is pushed as an object reference. Lua
		// code that edits its fields therefore changes the item held by this CSCPetDesc.
		LuaScriptMgr.PushObject(L, obj.revive_cost);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_born_attr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name born_attr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index born_attr on a nil value");
			}
		}

		// born_attr is pushed as an object in the same way as revive_cost.
		LuaScriptMgr.PushObject(L, obj.born_attr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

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

		// The new value is read from slot 3, passing over slot 2. The setter expects the object
		// first, a second argument in slot 2, and the value third, as in a Lua __newindex call of
		// object, key, value.
		obj.name = LuaScriptMgr.GetString(L, 3);
		// A setter leaves no results for Lua, hence 0.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_race(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name race");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index race on a nil value");
			}
		}

		// The Lua number is cast to int, so a fractional value such as 3.7 is stored as 3 and -2.5
		// as -2.
		obj.race = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name icon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index icon on a nil value");
			}
		}

		obj.icon = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stars(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name stars");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index stars on a nil value");
			}
		}

		// stars is truncated to an int in the same way as race.
		obj.stars = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clone_num(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clone_num");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clone_num on a nil value");
			}
		}

		obj.clone_num = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_upgrade_xp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name upgrade_xp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index upgrade_xp on a nil value");
			}
		}

		obj.upgrade_xp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mutate_xp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mutate_xp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mutate_xp on a nil value");
			}
		}

		obj.mutate_xp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mutate_pet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mutate_pet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mutate_pet on a nil value");
			}
		}

		obj.mutate_pet = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_revive_cost(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name revive_cost");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index revive_cost on a nil value");
			}
		}

		// GetNetObject reads slot 3 as a CSCItemOne, and the cast stores it as the new revive_cost
		// reference. The item is shared with the Lua side rather than being a separate value.
		obj.revive_cost = (CSCItemOne)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCItemOne));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_born_attr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCPetDesc obj = (CSCPetDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name born_attr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index born_attr on a nil value");
			}
		}

		// born_attr is read and assigned as a CSCBornAttr the same way, so the C# object and any
		// Lua holders share one instance.
		obj.born_attr = (CSCBornAttr)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCBornAttr));
		return 0;
	}

	/// <summary>
	/// Static field initializers run before any static method of the class, so GetClassType can use
	/// this value even though it is declared last.
	/// </summary>
	static Type classType = typeof(CSCPetDesc);
}
