/*
 * Exposes two MonoBehaviour types, SeperateCanvasRoot and SeperateCanvasTextMgr, to Lua through
 * LuaScriptMgr. Each wrapper class builds a table of callable methods and a table of get/set field
 * accessor pairs, then hands both to RegisterLib with MonoBehaviour as the base type. Lua cannot
 * construct either type, because "New" only raises an error. Instance accessors read their target
 * from stack slot 1, and setters read the new value from slot 3, leaving slot 2 unread. Static
 * members of the text manager ignore slot 1 entirely.
 */
using System;

using System.Collections.Generic;

using UnityEngine;

using LuaInterface;



/// <summary>
/// Binds SeperateCanvasRoot for Lua. It exposes only the combineIndex field plus the construction,
/// type and equality hooks.
/// </summary>
public class SeperateCanvasRootWrap

{



	/// <summary>
	/// Holding each delegate in a static field keeps it reachable for as long as native Lua code
	/// may call it, so the garbage collector cannot reclaim a registered callback.
	/// </summary>
	private static LuaCSFunction Register0 = new LuaCSFunction(_CreateSeperateCanvasRoot);

	private static LuaCSFunction Register1 = new LuaCSFunction(GetClassType);

	private static LuaCSFunction Register2 = new LuaCSFunction(Lua_Eq);



	private static LuaCSFunction Register3 = new LuaCSFunction(get_combineIndex);

	private static LuaCSFunction Register4 = new LuaCSFunction(set_combineIndex);



	public static void Register(IntPtr L)

	{

		// "New", "GetClassType" and "__eq" are the names Lua sees. Each entry points at one of the
		// cached delegates above.
		LuaMethod[] m = new LuaMethod[]{ new LuaMethod("New", Register0),

			new LuaMethod("GetClassType", Register1),

			new LuaMethod("__eq", Register2)

		};

		// One LuaField pairs a getter delegate with a setter delegate for the same member name.
		LuaField[] f = new LuaField[]{ new LuaField("combineIndex", Register3, Register4)

		};



		// The registered library name is the string Lua scripts use to reach this type.
		LuaScriptMgr.RegisterLib(L, "SeperateCanvasRoot", typeof(SeperateCanvasRoot), m, f, typeof(UnityEngine.MonoBehaviour));

	}



	/// <summary>
	/// The MonoPInvokeCallback attribute marks the static method as callable from native code,
	/// which AOT platforms need for Lua callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int _CreateSeperateCanvasRoot(IntPtr L)

	{

	   

		// Any Lua call to SeperateCanvasRoot.New ends in a Lua error with this message. Instances
		// have to come from existing Unity objects instead.
		LuaDLL.luaL_error(L, "SeperateCanvasRoot class does not have a constructor function");

		return 0;

	}



	/// <summary>
	/// Cached once so that GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(SeperateCanvasRoot);



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int GetClassType(IntPtr L)

	{

		// Pushes the System.Type itself to Lua, not an instance of it.
		LuaScriptMgr.Push(L, classType);

		return 1;

	}





	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_combineIndex(IntPtr L)

	{

		// Slot 1 holds the object being indexed. A nil there, or a value LuaScriptMgr cannot map
		// to an object, yields null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasRoot obj = (SeperateCanvasRoot)o;

		if (obj == null)

		{

			// The Lua type of slot 1 only chooses the wording of the error. A table means a script
			// object lacking the member, and anything else is treated as indexing nil.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name combineIndex");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index combineIndex on a nil value");

			}

		}

		// combineIndex is an int and is pushed to Lua as a number.
		LuaScriptMgr.Push(L, obj.combineIndex);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_combineIndex(IntPtr L)

	{

		// The setter repeats the getter's null handling, so a failed lookup raises the same two
		// errors.
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasRoot obj = (SeperateCanvasRoot)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name combineIndex");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index combineIndex on a nil value");

			}

		}

		// The Lua number in slot 3 arrives as a double, and the int cast truncates toward zero.
		// For example, 2.9 stores 2 and -1.5 stores -1.
		obj.combineIndex = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int Lua_Eq(IntPtr L)

	{

		// __eq must receive exactly two operands. Any other count is rejected by CheckArgsCount.
		LuaScriptMgr.CheckArgsCount(L, 2);

		// The "as" cast turns any value that is not a UnityEngine.Object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;

		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;

	   
		// Unity's overloaded == is used here, so a destroyed object compares equal to null. Two
		// non-Unity values both become null and compare true.
		bool o = obj1 == obj2;


		LuaScriptMgr.Push(L, o);

		return 1;

	}

}


/// <summary>
/// Binds SeperateCanvasTextMgr for Lua. Instance, TextRootCanvas and uiRoot are reached as static
/// members, while rootDic, bInit, agents and pos_UpdateFast need a manager object in slot 1.
/// </summary>
public class SeperateCanvasTextMgrWrap

{



	/// <summary>
	/// The delegates are numbered in the order they are registered. Register0 to Register2 are the
	/// shared hooks, Register3 to Register10 are methods, and Register11 to Register24 are
	/// getter/setter pairs.
	/// </summary>
	private static LuaCSFunction Register0 = new LuaCSFunction(_CreateSeperateCanvasTextMgr);

	private static LuaCSFunction Register1 = new LuaCSFunction(GetClassType);

	private static LuaCSFunction Register2 = new LuaCSFunction(Lua_Eq);



	private static LuaCSFunction Register3 = new LuaCSFunction(Init);

	private static LuaCSFunction Register4 = new LuaCSFunction(CreateTextRootByID);

	private static LuaCSFunction Register5 = new LuaCSFunction(GetTextRootByID);

	private static LuaCSFunction Register6 = new LuaCSFunction(RemoveTextRootByID);

	private static LuaCSFunction Register7 = new LuaCSFunction(UpdateDefaultIndex);

	private static LuaCSFunction Register8 = new LuaCSFunction(RegisterAgent);

	private static LuaCSFunction Register9 = new LuaCSFunction(UnRegisterAgent);

	private static LuaCSFunction Register10 = new LuaCSFunction(OnGameRestart);



	private static LuaCSFunction Register11 = new LuaCSFunction(get_Instance);

	private static LuaCSFunction Register12 = new LuaCSFunction(set_Instance);

	private static LuaCSFunction Register13 = new LuaCSFunction(get_TextRootCanvas);

	private static LuaCSFunction Register14 = new LuaCSFunction(set_TextRootCanvas);

	private static LuaCSFunction Register15 = new LuaCSFunction(get_uiRoot);

	private static LuaCSFunction Register16 = new LuaCSFunction(set_uiRoot);

	private static LuaCSFunction Register17 = new LuaCSFunction(get_rootDic);

	private static LuaCSFunction Register18 = new LuaCSFunction(set_rootDic);

	private static LuaCSFunction Register19 = new LuaCSFunction(get_bInit);

	private static LuaCSFunction Register20 = new LuaCSFunction(set_bInit);

	private static LuaCSFunction Register21 = new LuaCSFunction(get_agents);

	private static LuaCSFunction Register22 = new LuaCSFunction(set_agents);

	private static LuaCSFunction Register23 = new LuaCSFunction(get_pos_UpdateFast);

	private static LuaCSFunction Register24 = new LuaCSFunction(set_pos_UpdateFast);



	public static void Register(IntPtr L)

	{

		// The manager's own methods are listed ahead of the New, GetClassType and __eq hooks.
		LuaMethod[] m = new LuaMethod[]{ new LuaMethod("Init", Register3),

			new LuaMethod("CreateTextRootByID", Register4),

			new LuaMethod("GetTextRootByID", Register5),

			new LuaMethod("RemoveTextRootByID", Register6),

			new LuaMethod("UpdateDefaultIndex", Register7),

			new LuaMethod("RegisterAgent", Register8),

			new LuaMethod("UnRegisterAgent", Register9),

			new LuaMethod("OnGameRestart", Register10),

			new LuaMethod("New", Register0),

			new LuaMethod("GetClassType", Register1),

			new LuaMethod("__eq", Register2)

		};

		// Each field name is bound to its getter and its setter. The pairs line up two delegates
		// per member, Register11 through Register24.
		LuaField[] f = new LuaField[]{ new LuaField("Instance", Register11, Register12),

			new LuaField("TextRootCanvas", Register13, Register14),

			new LuaField("uiRoot", Register15, Register16),

			new LuaField("rootDic", Register17, Register18),

			new LuaField("bInit", Register19, Register20),

			new LuaField("agents", Register21, Register22),

			new LuaField("pos_UpdateFast", Register23, Register24)

		};



		LuaScriptMgr.RegisterLib(L, "SeperateCanvasTextMgr", typeof(SeperateCanvasTextMgr), m, f, typeof(UnityEngine.MonoBehaviour));

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int _CreateSeperateCanvasTextMgr(IntPtr L)

	{



		// As with SeperateCanvasRoot, Lua can never create a manager through New.
		LuaDLL.luaL_error(L, "SeperateCanvasTextMgr class does not have a constructor function");

		return 0;

	}



	static Type classType = typeof(SeperateCanvasTextMgr);



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int GetClassType(IntPtr L)

	{

		LuaScriptMgr.Push(L, classType);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_Instance(IntPtr L)

	{

		// Instance is static, so the getter pushes it without inspecting slot 1. It pushes nil
		// when no instance is assigned.
		LuaScriptMgr.Push(L, SeperateCanvasTextMgr.Instance);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_TextRootCanvas(IntPtr L)

	{

		// TextRootCanvas is also static and is pushed as a Unity object.
		LuaScriptMgr.Push(L, SeperateCanvasTextMgr.TextRootCanvas);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_uiRoot(IntPtr L)

	{

		LuaScriptMgr.Push(L, SeperateCanvasTextMgr.uiRoot);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_rootDic(IntPtr L)

	{

		// rootDic belongs to an instance, so unlike the static getters this one resolves a manager
		// from slot 1 first.
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name rootDic");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index rootDic on a nil value");

			}

		}

		// PushObject is used for reference types such as the dictionary, the agent list and
		// TransKeyValue results. Push is used for bools and numbers.
		LuaScriptMgr.PushObject(L, obj.rootDic);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_bInit(IntPtr L)

	{

		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name bInit");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index bInit on a nil value");

			}

		}

		// The boolean field is pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.bInit);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_agents(IntPtr L)

	{

		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name agents");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index agents on a nil value");

			}

		}

		LuaScriptMgr.PushObject(L, obj.agents);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_pos_UpdateFast(IntPtr L)

	{

		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name pos_UpdateFast");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index pos_UpdateFast on a nil value");

			}

		}

		// The float is pushed to Lua as a number.
		LuaScriptMgr.Push(L, obj.pos_UpdateFast);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_Instance(IntPtr L)

	{

		// Slot 3 is read as a SeperateCanvasTextMgr Unity object. This assignment replaces the
		// static Instance for all C# and Lua callers.
		SeperateCanvasTextMgr.Instance = (SeperateCanvasTextMgr)LuaScriptMgr.GetUnityObject(L, 3, typeof(SeperateCanvasTextMgr));

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_TextRootCanvas(IntPtr L)

	{

		// The value must resolve to a GameObject before it is stored in the static field.
		SeperateCanvasTextMgr.TextRootCanvas = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_uiRoot(IntPtr L)

	{

		// uiRoot is static, so the setter reads only slot 3.
		SeperateCanvasTextMgr.uiRoot = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_rootDic(IntPtr L)

	{

		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name rootDic");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index rootDic on a nil value");

			}

		}

		// Replaces the whole dictionary that maps int IDs to TransKeyValue entries with the object
		// found in slot 3.
		obj.rootDic = (Dictionary<int, SeperateCanvasTextMgr.TransKeyValue>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, SeperateCanvasTextMgr.TransKeyValue>));

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_bInit(IntPtr L)

	{

		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name bInit");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index bInit on a nil value");

			}

		}

		// GetBoolean reads the value in slot 3 as a bool.
		obj.bInit = LuaScriptMgr.GetBoolean(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_agents(IntPtr L)

	{

		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name agents");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index agents on a nil value");

			}

		}

		// Replaces the agents list as a whole. Single entries go through RegisterAgent and
		// UnRegisterAgent.
		obj.agents = (List<Transform>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<Transform>));

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_pos_UpdateFast(IntPtr L)

	{

		object o = LuaScriptMgr.GetLuaObject(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)o;

		if (obj == null)

		{

			LuaTypes types = LuaDLL.lua_type_32(L, 1);



			if (types == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name pos_UpdateFast");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index pos_UpdateFast on a nil value");

			}

		}

		// The double from Lua is narrowed to float, so precision beyond float range is lost on
		// storage.
		obj.pos_UpdateFast = (float)LuaScriptMgr.GetNumber(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int Init(IntPtr L)

	{

		// A count of zero means Init must be called with dot syntax. Calling it with a colon adds
		// a self argument, and the call is then rejected.
		LuaScriptMgr.CheckArgsCount(L, 0);

		// Init is a static method on the manager type.
		SeperateCanvasTextMgr.Init();

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int CreateTextRootByID(IntPtr L)

	{

		// This takes three arguments, the manager as self, the int ID and the parent Transform, so
		// Lua must call it with colon syntax.
		LuaScriptMgr.CheckArgsCount(L, 3);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SeperateCanvasTextMgr");

		// A fractional ID is truncated. For example, 7.8 becomes ID 7.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);

		Transform arg1 = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));

		// The TransKeyValue result is pushed back as the single return value.
		SeperateCanvasTextMgr.TransKeyValue o = obj.CreateTextRootByID(arg0, arg1);

		LuaScriptMgr.PushObject(L, o);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int GetTextRootByID(IntPtr L)

	{

		// Takes self plus an ID. The result is pushed even when the manager returns null, which
		// reaches Lua as nil.
		LuaScriptMgr.CheckArgsCount(L, 2);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SeperateCanvasTextMgr");

		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);

		SeperateCanvasTextMgr.TransKeyValue o = obj.GetTextRootByID(arg0);

		LuaScriptMgr.PushObject(L, o);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int RemoveTextRootByID(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SeperateCanvasTextMgr");

		// The ID is truncated the same way as in CreateTextRootByID, so 3.5 and 3 remove the same
		// entry.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);

		obj.RemoveTextRootByID(arg0);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int UpdateDefaultIndex(IntPtr L)

	{

		// Only self is expected here.
		LuaScriptMgr.CheckArgsCount(L, 1);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SeperateCanvasTextMgr");

		obj.UpdateDefaultIndex();

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int RegisterAgent(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SeperateCanvasTextMgr");

		// Slot 2 has to hold an AgentMap object, since GetNetObject resolves it by that type.
		SeperateCanvasTextMgr.AgentMap arg0 = (SeperateCanvasTextMgr.AgentMap)LuaScriptMgr.GetNetObject(L, 2, typeof(SeperateCanvasTextMgr.AgentMap));

		obj.RegisterAgent(arg0);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int UnRegisterAgent(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		SeperateCanvasTextMgr obj = (SeperateCanvasTextMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SeperateCanvasTextMgr");

		// An agent is unregistered by its Transform, while RegisterAgent takes an AgentMap.
		Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));

		obj.UnRegisterAgent(arg0);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int OnGameRestart(IntPtr L)

	{

		// Like Init, this is static and takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);

		SeperateCanvasTextMgr.OnGameRestart();

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int Lua_Eq(IntPtr L)

	{

		// This uses the same equality rule as SeperateCanvasRoot: exactly two operands, compared
		// as Unity objects.
		LuaScriptMgr.CheckArgsCount(L, 2);

		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;

		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;

	   
		// Two references to the same manager compare true, and so does a destroyed manager against
		// nil.
		bool o = obj1 == obj2;


		LuaScriptMgr.Push(L, o);

		return 1;

	}

}
