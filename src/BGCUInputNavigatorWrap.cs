/// <summary>
/// Exposes BGCUInputNavigator to Lua under that name, passing GSEMonoBehaviour as the parent type.
/// It binds two selection handlers, a callback field, a class-type query and an __eq metamethod.
/// Lua cannot construct instances, because New always raises an error. The callback setter accepts
/// either a delegate object or a plain Lua function, and it wraps the Lua function in a C#
/// delegate.
/// </summary>
public class BGCUInputNavigatorWrap{
    /// <summary>
    /// Register this type
    /// </summary>
	public static void Register(System.IntPtr L)
	{
		// The "__eq" entry routes Lua's == operator on two navigators to Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("OnSelect", OnSelect),
		new LuaMethod("OnDeselect", OnDeselect),
		new LuaMethod("New", _CreateBGCUInputNavigator),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

		// The only field, readable and writable; the name is used as it stands.
		LuaField[] fields = new LuaField[]{
		new LuaField("OnEnetrCallback", get_OnEnetrCallback, set_OnEnetrCallback),
	};

		LuaScriptMgr.RegisterLib(L, "BGCUInputNavigator", typeof(BGCUInputNavigator), methods, fields, typeof(GSEMonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBGCUInputNavigator(System.IntPtr L)
	{
		// New always raises this error, so no Lua call through this table creates an instance.
		LuaInterface.LuaDLL.luaL_error(L, "BGCUInputNavigator class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L,classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnEnetrCallback(System.IntPtr L)
	{
		// Same guard as other field accessors: a table in slot 1 reports an unknown member, and
		// any other type reports indexing nil.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUInputNavigator navigator=(BGCUInputNavigator)obj;

		if(navigator==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnEnetrCallback");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnEnetrCallback on a nil value");
			}
		}

		LuaScriptMgr.Push(L, navigator.OnEnetrCallback);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnEnetrCallback(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUInputNavigator navigator=(BGCUInputNavigator)obj;

		if(navigator==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnEnetrCallback");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnEnetrCallback on a nil value");
			}
		}

		// The Lua type of slot 3 decides the conversion: a function is wrapped, and anything else
		// is fetched as a PressEnterCallback delegate object.
		LuaInterface.LuaTypes valueType = LuaInterface.LuaDLL.lua_type_32(L, 3);

		if (valueType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			navigator.OnEnetrCallback = (BGCUInputNavigator.PressEnterCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUInputNavigator.PressEnterCallback));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapper captures func and, when invoked, passes it to
			// LuaDelegateColletor.AddLuaFunc rather than calling it here; the captured reference
			// stays alive as long as the delegate does.
			navigator.OnEnetrCallback = () =>{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnSelect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unlike BGCUHeroDisplay, self is fetched as a Unity object, and the event data in slot 2
		// is read as a plain .NET object.
		BGCUInputNavigator navigator = (BGCUInputNavigator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUInputNavigator");
		UnityEngine.EventSystems.BaseEventData eventData = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		navigator.OnSelect(eventData);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDeselect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUInputNavigator navigator = (BGCUInputNavigator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUInputNavigator");
		UnityEngine.EventSystems.BaseEventData eventData = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		navigator.OnDeselect(eventData);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts give null for values that are not Unity objects, and == uses
		// UnityEngine.Object's overloaded equality, under which a destroyed object compares equal
		// to null.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool equal = (left == right);
		LuaScriptMgr.Push(L, equal);
		return 1;
	}

	/// <summary>
	/// Shared by GetClassType.
	/// </summary>
	static System.Type classType = typeof(BGCUInputNavigator);
}
