/// <summary>
/// Makes CSCSummonUnitSDesc usable from Lua: Register publishes New, GetClassType, and a getter and
/// setter for id, life_time and born_delay. Getters push the field of the object in slot 1 after a
/// nil or table check. Setters write the value from slot 3 back, converting it to fit each field.
/// </summary>
public class CSCSummonUnitSDescWrap {
	public CSCSummonUnitSDescWrap() {
	}

	public static void Register(System.IntPtr L) {
		// New and GetClassType are the only callable methods; field access goes through the table
		// on the next line.
		LuaMethod[] methods = new LuaMethod[]{new LuaMethod("New", new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap._CreateCSCSummonUnitSDesc)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap.GetClassType))};
		// Three getter and setter pairs, in the order id, life_time, born_delay; each name must
		// match the member its callbacks use.
		LuaField[] fields = new LuaField[]{new LuaField("id", new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap.get_id), new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap.set_id)), new LuaField("life_time", new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap.get_life_time), new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap.set_life_time)), new LuaField("born_delay", new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap.get_born_delay), new LuaInterface.LuaCSFunction (CSCSummonUnitSDescWrap.set_born_delay))};
		// Registers under the name CSCSummonUnitSDesc with object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCSummonUnitSDesc", typeof (CSCSummonUnitSDesc), methods, fields, typeof (object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCSummonUnitSDesc(System.IntPtr L) {
		// Only a call with no arguments builds an instance; any argument count above zero raises
		// the error below.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0) {
			CSCSummonUnitSDesc obj = new CSCSummonUnitSDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		} else {
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCSummonUnitSDesc.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		// Pushes the cached Type so scripts can compare or inspect it without an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A wrapped object of another CLR type throws InvalidCastException here, before the null
		// check.
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			// A table receiver gives the unknown-member error; nil or any other non-table value
			// gives the nil-index message.
			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Pushes id as the one result.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_life_time(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name life_time");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index life_time on a nil value");
			}
		}

		// Pushes life_time as the one result.
		LuaScriptMgr.Push(L, obj.life_time);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_born_delay(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name born_delay");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index born_delay on a nil value");
			}
		}

		// Pushes born_delay as the one result.
		LuaScriptMgr.Push(L, obj.born_delay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Value comes from slot 3; the int cast truncates toward zero, so 2.5 stores 2.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_life_time(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name life_time");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index life_time on a nil value");
			}
		}

		// The number from GetNumber is assigned with no cast, unlike id and born_delay.
		obj.life_time = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_born_delay(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name born_delay");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index born_delay on a nil value");
			}
		}

		// Narrowed to float, so the stored value is the nearest float: 0.1 becomes about
		// 0.100000001.
		obj.born_delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// GetClassType reuses this one Type object on every call.
	/// </summary>
	static System.Type classType = typeof(CSCSummonUnitSDesc);
}
