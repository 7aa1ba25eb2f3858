/*
 * Exposes the engine's SortingLayer struct to Lua. Register builds a table of static methods and a
 * table of read-only properties, then passes both to LuaScriptMgr.RegisterLib under the name
 * UnityEngine.SortingLayer. Each callback reads its input from the Lua stack, calls the engine
 * member, pushes one result and returns 1, which is the number of values Lua receives. Instance
 * getters expect the SortingLayer in stack slot 1, while static calls first require exactly one
 * argument.
 */
using System;
using LuaInterface;

public class SortingLayerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] mm = new LuaMethod[] 
		{
			new LuaMethod("GetLayerValueFromID", GetLayerValueFromID),
			new LuaMethod("GetLayerValueFromName", GetLayerValueFromName),
			new LuaMethod("NameToID", NameToID),
			new LuaMethod("IDToName", IDToName),
			new LuaMethod("IsValid", IsValid),
			new LuaMethod("New", _CreateSortingLayer),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field passes null as its setter, so id, name, value and layers can be read from
		// Lua but not assigned.
		LuaField[] mf = new LuaField[]
		{
			new LuaField("id", get_id, null),
			new LuaField("name", get_name, null),
			new LuaField("value", get_value, null),
			new LuaField("layers", get_layers, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.SortingLayer", typeof(UnityEngine.SortingLayer), mm, mf, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSortingLayer(IntPtr L)
	{
		// New takes no arguments and pushes a default-constructed struct, not one looked up from
		// the project's layer list.
		LuaScriptMgr.CheckArgsCount(L, 0);
        LuaScriptMgr.PushValue(L, new UnityEngine.SortingLayer());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			// When slot 1 holds no mapped object, its Lua type chooses the message: a table means
			// the member name is unknown, and anything else is reported as indexing nil.
			// luaL_error raises a Lua error, so the cast below is not reached in that case.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		UnityEngine.SortingLayer obj = (UnityEngine.SortingLayer)o;
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}

		UnityEngine.SortingLayer obj = (UnityEngine.SortingLayer)o;
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name value");
			else
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
		}

		UnityEngine.SortingLayer obj = (UnityEngine.SortingLayer)o;
		LuaScriptMgr.Push(L, obj.value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layers(IntPtr L)
	{
		// layers is static, so no object is read from the stack, and the whole array is pushed at
		// once.
		LuaScriptMgr.PushArray(L, UnityEngine.SortingLayer.layers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLayerValueFromID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 3.7 becomes id 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = UnityEngine.SortingLayer.GetLayerValueFromID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLayerValueFromName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = UnityEngine.SortingLayer.GetLayerValueFromName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NameToID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = UnityEngine.SortingLayer.NameToID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IDToName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = UnityEngine.SortingLayer.IDToName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsValid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.SortingLayer.IsValid(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetClassType pushes this cached Type.
	/// </summary>
	static Type classType = typeof(UnityEngine.SortingLayer);
}
