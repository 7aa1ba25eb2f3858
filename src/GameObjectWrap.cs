/*
 * Exposes UnityEngine.GameObject to Lua. Register builds a table of callable functions and a table
 * of property accessors, then hands both to LuaScriptMgr.RegisterLib under the Lua name
 * UnityEngine.GameObject, with UnityEngine.Object as the base type. Each static handler follows
 * the Lua C-function contract: it reads its arguments from the Lua stack through LuaScriptMgr,
 * calls the matching GameObject member, pushes any result and returns how many values it pushed.
 * Where one name has several overloads, the handler picks one at run time from the argument count,
 * and uses type checks when counts collide. Register must run before Lua code touches any of these
 * names.
 */
using System;
using LuaInterface;

public class GameObjectWrap
{
	/// <summary>
	/// Cached Type that GetClassType returns to Lua.
	/// </summary>
	static Type classType = typeof(UnityEngine.GameObject);

	public static void Register(IntPtr L)
	{
		// Maps Lua-callable names to handlers. "New" acts as the constructor, and "__eq" is the
		// metamethod Lua uses for ==, so comparing two wrapped objects goes through Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CompareTag", CompareTag),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("AddComponent", AddComponent),
			new LuaMethod("GetComponent", GetComponent),
			new LuaMethod("GetComponents", GetComponents),
			new LuaMethod("GetComponentInChildren", GetComponentInChildren),
			new LuaMethod("GetComponentsInChildren", GetComponentsInChildren),
			new LuaMethod("GetComponentInParent", GetComponentInParent),
			new LuaMethod("SendMessage", SendMessage),
			new LuaMethod("BroadcastMessage", BroadcastMessage),
			new LuaMethod("Find", Find),
			new LuaMethod("FindWithTag", FindWithTag),
			new LuaMethod("FindGameObjectWithTag", FindGameObjectWithTag),
			new LuaMethod("FindGameObjectsWithTag", FindGameObjectsWithTag),
			new LuaMethod("CreatePrimitive", CreatePrimitive),
			new LuaMethod("New", _CreateGameObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property accessors as getter and setter pairs. An entry with a null setter gets no
		// assignment handler here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("transform", get_transform, null),
			new LuaField("gameObject", get_gameObject, null),
			new LuaField("layer", get_layer, set_layer),
			new LuaField("isStatic", get_isStatic, set_isStatic),
			new LuaField("tag", get_tag, set_tag),
			new LuaField("scene", get_scene, null),
			new LuaField("activeSelf", get_activeSelf, null),
			new LuaField("activeInHierarchy", get_activeInHierarchy, null),
		};

		// The last argument is the base type, UnityEngine.Object.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.GameObject", typeof(UnityEngine.GameObject), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameObject(IntPtr L)
	{
		// The overload depends on stack depth: New() makes an unnamed object, New(name) passes the
		// string to the named constructor, and any other count raises a Lua error. For example,
		// GameObject.New("Enemy") leaves one value on the stack and takes the second branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.GameObject obj = new UnityEngine.GameObject();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.GameObject obj = new UnityEngine.GameObject(arg0);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		// Every property accessor has this shape. Slot 1 holds the object. When it maps to no
		// GameObject, a Lua table in slot 1 is reported as an unknown member and any other value
		// as indexing nil, so the message shows which case happened.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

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
	static int get_gameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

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

		// The gameObject of a GameObject is the object itself.
		LuaScriptMgr.Push(L, obj.gameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name layer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
			}
		}

		// The layer goes back to Lua as a number.
		LuaScriptMgr.Push(L, obj.layer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name layer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
			}
		}

		// Setters read the assigned value from slot 3 and leave slot 2 unread. The Lua number is
		// truncated by the int cast, so assigning 5.9 sets layer 5.
		obj.layer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStatic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isStatic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isStatic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isStatic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isStatic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isStatic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isStatic on a nil value");
			}
		}

		// The Lua value is converted with GetBoolean before it is assigned.
		obj.isStatic = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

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
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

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

		// The new tag is read as a string from slot 3.
		obj.tag = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scene(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene on a nil value");
			}
		}

		// Scene is a struct, so it is pushed with PushValue rather than Push.
		LuaScriptMgr.PushValue(L, obj.scene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeSelf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name activeSelf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index activeSelf on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.activeSelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeInHierarchy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name activeInHierarchy");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index activeInHierarchy on a nil value");
			}
		}

		// Unlike activeSelf, activeInHierarchy also reflects the state of the object's parents.
		LuaScriptMgr.Push(L, obj.activeInHierarchy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareTag(IntPtr L)
	{
		// Instance methods take self in slot 1, so a count of 2 means one Lua argument after the
		// object, as in obj:CompareTag("Enemy").
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.CompareTag(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// Returns 0 because nothing is pushed back to Lua.
		obj.SetActive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		// The component type must be a System.Type value in slot 2, such as one returned by a
		// wrapper's GetClassType.
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		UnityEngine.Component o = obj.AddComponent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two overloads share a count of 2. A System.Type argument matches first, and the string
		// overload is tried only when that check fails. Any other shape raises a Lua error.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(System.Type)))
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string)))
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.GetComponent");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		UnityEngine.Component[] o = obj.GetComponents(arg0);
		// Arrays of results are pushed with PushArray.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentInChildren(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Count 2 passes only the type. Count 3 also reads a boolean from slot 3 and passes it to
		// the two-argument GetComponentInChildren.
		if (count == 2)
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			UnityEngine.Component o = obj.GetComponentInChildren(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.Component o = obj.GetComponentInChildren(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.GetComponentInChildren");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentsInChildren(IntPtr L)
	{
		// Exactly three values are required, so Lua callers must pass the boolean flag along with
		// the type.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.Component[] o = obj.GetComponentsInChildren(arg0, arg1);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentInParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		UnityEngine.Component o = obj.GetComponentInParent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A count of 2 needs no type check, because only the string-only overload has that shape.
		if (count == 2)
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.SendMessage(arg0);
			return 0;
		}

		// Order matters here. A third argument that passes the SendMessageOptions check is sent as
		// options, and only otherwise is it passed as the message value.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string), typeof(UnityEngine.SendMessageOptions)))
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.SendMessageOptions));
			obj.SendMessage(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string), typeof(object)))
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			obj.SendMessage(arg0, arg1);
			return 0;
		}

		// Four values map to the only overload with message, value and options, so no type check
		// is done.
		if (count == 4)
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.SendMessageOptions));
			obj.SendMessage(arg0, arg1, arg2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.SendMessage");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BroadcastMessage(IntPtr L)
	{
		// Only the three-argument form is exposed: message name, value and SendMessageOptions.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.SendMessageOptions));
		obj.BroadcastMessage(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		// Static functions read the name from slot 1 with no self, so Lua calls them with a dot,
		// not a colon.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindWithTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject o = UnityEngine.GameObject.FindWithTag(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindGameObjectWithTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject o = UnityEngine.GameObject.FindGameObjectWithTag(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindGameObjectsWithTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Matching objects come back as an array through PushArray.
		UnityEngine.GameObject[] o = UnityEngine.GameObject.FindGameObjectsWithTag(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePrimitive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The primitive kind is read as a PrimitiveType enum value through GetNetObject.
		UnityEngine.PrimitiveType arg0 = (UnityEngine.PrimitiveType)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.PrimitiveType));
		UnityEngine.GameObject o = UnityEngine.GameObject.CreatePrimitive(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both sides are cast with as, so a value that is not a UnityEngine.Object becomes null.
		// The comparison uses UnityEngine.Object's == operator, which treats a destroyed object as
		// equal to null. Two non-Unity values therefore compare true.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
