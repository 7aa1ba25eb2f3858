/*
 * Exposes UnityEngine.Component to Lua. Register supplies component lookup, tag comparison and
 * messaging methods, a constructor, GetClassType and __eq, plus gameObject, transform, name and
 * tag fields, and names UnityEngine.Object as the parent type. Methods take the component at stack
 * index 1, as a colon call passes it, so every argument count includes it. Methods bound to
 * several Unity overloads pick one by that count, and GetComponent also picks by the type of
 * argument 2. Field getters read the component at index 1, and the name and tag setters take the
 * new string from index 3.
 */
using System;
using LuaInterface;

public class ComponentWrap
{
	static Type classType = typeof(UnityEngine.Component);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CompareTag", CompareTag),
			new LuaMethod("GetComponent", GetComponent),
			new LuaMethod("GetComponents", GetComponents),
			new LuaMethod("GetComponentInChildren", GetComponentInChildren),
			new LuaMethod("GetComponentsInChildren", GetComponentsInChildren),
			new LuaMethod("GetComponentInParent", GetComponentInParent),
			new LuaMethod("SendMessage", SendMessage),
			new LuaMethod("BroadcastMessage", BroadcastMessage),
			new LuaMethod("New", _CreateComponent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("gameObject", get_gameObject, null),
			new LuaField("transform", get_transform, null),
			new LuaField("name", get_name, set_name),
			new LuaField("tag", get_tag, set_tag),
		};

		// The last argument names UnityEngine.Object as the parent type; Collider's wrapper in
		// turn names Component.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Component", typeof(UnityEngine.Component), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Component obj = new UnityEngine.Component();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A non-null object of another type makes this explicit cast throw InvalidCastException
		// before the nil check is reached.
		UnityEngine.Component obj = (UnityEngine.Component)o;

		// A table at index 1 is reported as an unknown member, and any other value as indexing
		// nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gameObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.gameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Component obj = (UnityEngine.Component)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transform on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.transform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Component obj = (UnityEngine.Component)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// In Unity a component's name is its GameObject's name, so set_name below renames the
		// GameObject.
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Component obj = (UnityEngine.Component)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// Index 3 holds the assigned value when Lua runs comp.name = value.
		obj.name = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Component obj = (UnityEngine.Component)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.tag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Component obj = (UnityEngine.Component)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tag on a nil value");
			}
		}

		// Unity's tag setter rejects a tag that the project does not define.
		obj.tag = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Called as comp:CompareTag(tag): the count is 2, the receiver is at index 1 and the tag
		// string is at index 2.
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.CompareTag(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		// Both branches need two values, and the type passed to CheckTypes for argument 2 decides
		// the overload. comp:GetComponent(someType) takes the first branch and
		// comp:GetComponent("Rigidbody") takes the second.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(System.Type)))
		{
			UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
			// Argument 2 is fetched as a System.Type, the kind of value a wrapper's GetClassType
			// pushes, as in comp:GetComponent(UnityEngine.Collider.GetClassType()).
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// This branch is tried only after the System.Type test fails. A value matching neither
		// ends in the error below.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(string)))
		{
			UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Component.GetComponent");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponents(IntPtr L)
	{
		// Takes exactly two values, the component and a System.Type. The matches come back as an
		// array through PushArray.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		UnityEngine.Component[] o = obj.GetComponents(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentInChildren(IntPtr L)
	{
		// Count 2 uses Unity's one-argument overload. Count 3 also passes the boolean at index 3,
		// Unity's includeInactive flag.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			UnityEngine.Component o = obj.GetComponentInChildren(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.Component o = obj.GetComponentInChildren(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Component.GetComponentInChildren");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentsInChildren(IntPtr L)
	{
		// Only the three-value form is bound here, so the includeInactive boolean must always be
		// given.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.Component[] o = obj.GetComponentsInChildren(arg0, arg1);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentInParent(IntPtr L)
	{
		// Takes exactly two values. Unity searches this GameObject first and then its parents.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		UnityEngine.Component o = obj.GetComponentInParent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		// Counts 2, 3 and 4 map to SendMessage(name), (name, value) and (name, value, options).
		// Index 3 is read as any Lua value through GetVarObject.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// The one-argument form keeps Unity's default options, under which a missing receiver
			// is an error.
			obj.SendMessage(arg0);
			return 0;
		}

		if (count == 3)
		{
			UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			// The value is handed to Unity as object, and the receiving method gets it as its
			// single parameter.
			obj.SendMessage(arg0, arg1);
			return 0;
		}

		if (count == 4)
		{
			UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			// The options enum comes from index 4 as a .NET object and is cast to
			// SendMessageOptions.
			UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.SendMessageOptions));
			obj.SendMessage(arg0, arg1, arg2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Component.SendMessage");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BroadcastMessage(IntPtr L)
	{
		// Unlike SendMessage, only the four-value form is bound: component, method name, value and
		// options.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Component");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.SendMessageOptions));
		obj.BroadcastMessage(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as turns values that are not Unity objects into null. UnityEngine.Object's == overload
		// also treats a destroyed object as null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
