/// <summary>
/// Makes CSCStringKVMapDesc usable from Lua scripts. Register gives the Lua runtime a constructor
/// named New, a GetClassType query, and a getter and setter for each of eleven fields: id, key,
/// index and eight others. Each callback takes the Lua state pointer, reads its arguments from the
/// Lua stack, and returns how many values it pushed back. Every getter and setter works the same
/// way: slot 1 holds the wrapped object, a missing object raises a Lua error whose text depends on
/// whether slot 1 is a table, and the field is then read or written directly. The callbacks are
/// private, so scripts can reach them only after Register has run against that state.
/// </summary>
public class CSCStringKVMapDescWrap {
	/// <summary>
	/// Sets nothing up; every other member is static, so the runtime never needs an instance of the
	/// wrapper.
	/// </summary>
	public CSCStringKVMapDescWrap() {
	}

	public static void Register(System.IntPtr L) {
		// The strings are the names Lua code calls. New maps to the zero-argument constructor
		// callback and GetClassType to the Type query.
		LuaMethod[] methods = new LuaMethod[]{new LuaMethod("New", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap._CreateCSCStringKVMapDesc)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.GetClassType))};
		// Each LuaField pairs a Lua-visible name with its getter and then its setter. Nothing here
		// checks that a name matches the member its callbacks touch, so a rename must change the
		// string and both callbacks together.
		LuaField[] fields = new LuaField[]{new LuaField("id", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_id), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_id)), new LuaField("key", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_key), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_key)), new LuaField("index", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_index), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_index)), new LuaField("en_th", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_en_th), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_en_th)), new LuaField("fr_fr", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_fr_fr), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_fr_fr)), new LuaField("de_de", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_de_de), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_de_de)), new LuaField("ja_jp", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_ja_jp), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_ja_jp)), new LuaField("ko_kr", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_ko_kr), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_ko_kr)), new LuaField("ru_ru", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_ru_ru), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_ru_ru)), new LuaField("zh_tw", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_zh_tw), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_zh_tw)), new LuaField("pt_pt", new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.get_pt_pt), new LuaInterface.LuaCSFunction (CSCStringKVMapDescWrap.set_pt_pt))};
		// Registers the library under the name CSCStringKVMapDesc for this CLR type, with object
		// passed as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCStringKVMapDesc", typeof (CSCStringKVMapDesc), methods, fields, typeof (object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks this static method so it can be passed to native Lua as a callback
	/// under ahead-of-time compilation; every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCStringKVMapDesc(System.IntPtr L) {
		// On entry, lua_gettop gives the number of arguments on the stack. Only zero is accepted,
		// so a call such as New(1) takes the error branch.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0) {
			CSCStringKVMapDesc obj = new CSCStringKVMapDesc();
			// PushObject puts the new instance on the Lua stack, and returning 1 tells Lua that
			// one result is there.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		} else {
			// Any argument count other than zero ends here with a Lua error that names the method.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCStringKVMapDesc.New");
		}

		// Reports zero results, since nothing was pushed on the error path.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		// Pushes the cached Type from classType, so a script can get the CLR type without an
		// instance; any arguments are ignored.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L) {
		// Slot 1 is the receiver of the field access; GetLuaObject maps it back to the CLR object
		// it wraps, or gives null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// If slot 1 wraps an object of some other CLR type, this cast throws InvalidCastException
		// before the null check runs.
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			// A table in slot 1 means the receiver is a plain Lua table and not a wrapped
			// instance, so the error names an unknown member. Any other value, nil included, gets
			// the nil-index message.
			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Pushes the integer id and reports one result.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_key(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name key");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index key on a nil value");
			}
		}

		// Same receiver check as get_id; the key string is pushed as the single result.
		LuaScriptMgr.Push(L, obj.key);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_index(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name index");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index index on a nil value");
			}
		}

		// index is pushed as a string, unlike the numeric id.
		LuaScriptMgr.Push(L, obj.index);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_en_th(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name en_th");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index en_th on a nil value");
			}
		}

		// Returns en_th to Lua as one value after the receiver check.
		LuaScriptMgr.Push(L, obj.en_th);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fr_fr(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fr_fr");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fr_fr on a nil value");
			}
		}

		// Returns fr_fr as one value.
		LuaScriptMgr.Push(L, obj.fr_fr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_de_de(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name de_de");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index de_de on a nil value");
			}
		}

		// Returns de_de as one value.
		LuaScriptMgr.Push(L, obj.de_de);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ja_jp(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ja_jp");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ja_jp on a nil value");
			}
		}

		// Returns ja_jp as one value.
		LuaScriptMgr.Push(L, obj.ja_jp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ko_kr(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ko_kr");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ko_kr on a nil value");
			}
		}

		// Returns ko_kr as one value.
		LuaScriptMgr.Push(L, obj.ko_kr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ru_ru(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ru_ru");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ru_ru on a nil value");
			}
		}

		// Returns ru_ru as one value.
		LuaScriptMgr.Push(L, obj.ru_ru);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_zh_tw(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name zh_tw");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index zh_tw on a nil value");
			}
		}

		// Returns zh_tw as one value.
		LuaScriptMgr.Push(L, obj.zh_tw);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pt_pt(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pt_pt");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pt_pt on a nil value");
			}
		}

		// Returns pt_pt, the last of the string fields, as one value.
		LuaScriptMgr.Push(L, obj.pt_pt);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L) {
		// Setters check the receiver in slot 1 exactly as the getters do, so a nil or table
		// receiver fails before any write.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Slot 2 is not read; the new value comes from slot 3. The cast to int truncates toward
		// zero: 7.9 stores 7 and -7.9 stores -7.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// A setter pushes nothing, so it returns zero results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_key(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name key");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index key on a nil value");
			}
		}

		// key takes whatever GetString returns for slot 3, with no length or empty-string check.
		obj.key = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_index(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name index");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index index on a nil value");
			}
		}

		// index is written as a string from slot 3, not converted to a number.
		obj.index = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_en_th(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name en_th");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index en_th on a nil value");
			}
		}

		// Stores the slot 3 string into en_th.
		obj.en_th = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fr_fr(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fr_fr");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fr_fr on a nil value");
			}
		}

		// Stores the slot 3 string into fr_fr.
		obj.fr_fr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_de_de(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name de_de");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index de_de on a nil value");
			}
		}

		// Stores the slot 3 string into de_de.
		obj.de_de = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ja_jp(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ja_jp");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ja_jp on a nil value");
			}
		}

		// Stores the slot 3 string into ja_jp.
		obj.ja_jp = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ko_kr(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ko_kr");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ko_kr on a nil value");
			}
		}

		// Stores the slot 3 string into ko_kr.
		obj.ko_kr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ru_ru(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ru_ru");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ru_ru on a nil value");
			}
		}

		// Stores the slot 3 string into ru_ru.
		obj.ru_ru = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_zh_tw(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name zh_tw");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index zh_tw on a nil value");
			}
		}

		// Stores the slot 3 string into zh_tw.
		obj.zh_tw = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pt_pt(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)o;

		if (obj == null) {
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pt_pt");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pt_pt on a nil value");
			}
		}

		// Stores the slot 3 string into pt_pt; like every setter here, it returns zero results.
		obj.pt_pt = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Set once for the type; GetClassType pushes this same Type object on every call.
	/// </summary>
	static System.Type classType = typeof(CSCStringKVMapDesc);
}
