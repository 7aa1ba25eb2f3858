/*
 * Exposes CSCAIBehaviorTreeDesc to Lua by registering three methods (New, GetClassType and
 * InitArr) and ten fields, each with a getter and a setter callback. Every accessor takes the
 * target object from stack index 1 and raises a Lua error when none is found; setters read the new
 * value from index 3. The children field travels as an int array through PushArray and
 * GetArrayNumber, while the setters of the other nine fields convert a single number to int.
 * InitArr is the only entry that calls a method on the object instead of touching a field.
 * Register must run on a Lua state before scripts can use the type.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class CSCAIBehaviorTreeDescWrap
{
	/// <summary>
	/// Binds the Lua names to the callbacks below. "New" maps to _CreateCSCAIBehaviorTreeDesc, and
	/// each field entry lists its getter before its setter. typeof(object) is handed to RegisterLib
	/// as the base type.
	/// </summary>
	public static void Register(System.IntPtr L)
    {
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("InitArr", InitArr),
			new LuaInterface.LuaMethod("New", _CreateCSCAIBehaviorTreeDesc),
			new LuaInterface.LuaMethod("GetClassType", GetClassType),
		};

		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
			new LuaInterface.LuaField("id", get_id, set_id),
			new LuaInterface.LuaField("children", get_children, set_children),
			new LuaInterface.LuaField("type", get_type, set_type),
			new LuaInterface.LuaField("node_id", get_node_id, set_node_id),
			new LuaInterface.LuaField("param1", get_param1, set_param1),
			new LuaInterface.LuaField("param2", get_param2, set_param2),
			new LuaInterface.LuaField("param3", get_param3, set_param3),
			new LuaInterface.LuaField("param4", get_param4, set_param4),
			new LuaInterface.LuaField("param5", get_param5, set_param5),
			new LuaInterface.LuaField("param6", get_param6, set_param6),
		};

		LuaScriptMgr.RegisterLib(L, "CSCAIBehaviorTreeDesc", typeof(CSCAIBehaviorTreeDesc), regs, fields, typeof(object));
	}

	/// <summary>
	/// Only a call with no arguments builds an object. With a count of 0, a new
	/// CSCAIBehaviorTreeDesc is pushed and the method returns 1 result. Any argument, as in New(1),
	/// raises the "invalid arguments" error, and the trailing return 0 reports no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCAIBehaviorTreeDesc(System.IntPtr L)
    {
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0)
        {
			CSCAIBehaviorTreeDesc obj = new CSCAIBehaviorTreeDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
        {
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCAIBehaviorTreeDesc.New");
		}

		return 0;
	}

	/// <summary>
	/// Held in a static field, so each GetClassType call pushes this stored Type.
	/// </summary>
	static System.Type classType = typeof(CSCAIBehaviorTreeDesc);

	/// <summary>
	/// Pushes exactly one value, the System.Type of CSCAIBehaviorTreeDesc, and so returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
    {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every getter and setter here opens with the same guard. If index 1 yields no
	/// CSCAIBehaviorTreeDesc, lua_type_32 decides the message: a Lua table gives "unknown member
	/// name", and anything else, such as nil, gives "attempt to index ... on a nil value".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.id);
		return 1;
	}

	/// <summary>
	/// Uses PushArray rather than Push, because children is an array. The Lua side receives the
	/// array as a whole, not an element.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_children(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name children");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index children on a nil value");
			}
		}
		LuaScriptMgr.PushArray(L, o.children);
		return 1;
	}

	/// <summary>
	/// Same guard as get_id. It pushes the type field and returns 1, and the field's name matches
	/// its Lua key "type".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_type(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name type");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.type);
		return 1;
	}

	/// <summary>
	/// Pushes node_id as one result. This is a separate field from id, and each has its own getter
	/// and setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_node_id(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name node_id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index node_id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.node_id);
		return 1;
	}

	/// <summary>
	/// The six param getters, param1 through param6, differ only in the field pushed and the member
	/// name in the error text.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param1(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param1");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param2(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param2");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param3(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param3");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param4(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param4");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param5(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param5");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.param5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param6(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param6");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.param6);
		return 1;
	}

	/// <summary>
	/// Setters return 0 because they push nothing. The new value sits at stack index 3, with the
	/// target object at index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		// If GetNumber yields a fractional value such as 7.8, the int cast truncates it toward
		// zero to 7, and -7.8 becomes -7.
		o.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces the whole children array instead of editing it in place. The Lua value at index 3
	/// is read as a sequence of numbers converted to int by GetArrayNumber&lt;int&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_children(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name children");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index children on a nil value");
			}
		}
		o.children = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the type field through the same index-3 read and int cast as set_id.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_type(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name type");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}
		o.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_node_id(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name node_id");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index node_id on a nil value");
			}
		}
		o.node_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The six param setters, set_param1 through set_param6, share one body. Only the assigned
	/// field and the member name in the error messages change.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param1(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param1");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}
		o.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param2(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param2");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}
		o.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param3(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param3");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}
		o.param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param4(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param4");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}
		o.param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param5(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param5");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}
		o.param5 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param6(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCAIBehaviorTreeDesc o = (CSCAIBehaviorTreeDesc)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param6");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}
		o.param6 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Expects self at index 1 and one number at index 2, as in a Lua call obj:InitArr(n). It
	/// returns 0 because it pushes no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitArr(System.IntPtr L)
    {
		// Checks that exactly two values were passed, the object and the count, before anything is
		// read from the stack.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Fetches the instance at index 1 and passes the type name along with it.
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// The argument is cast to int, so a value such as 3.5 reaches InitArr as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Forwards the number to the object's own InitArr method. Any effect on the object's state
		// happens there, not in this wrapper.
		obj.InitArr(arg0);
		return 0;
	}
}
