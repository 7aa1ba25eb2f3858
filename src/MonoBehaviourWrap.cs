/*
 * Exposes UnityEngine.MonoBehaviour to Lua. Register builds tables of method and property
 * callbacks and passes them to LuaScriptMgr.RegisterLib under the name UnityEngine.MonoBehaviour,
 * with Behaviour as the parent. Each callback follows the Lua C-function convention: it reads
 * arguments from the stack of state L, calls the Unity member, pushes any result and returns how
 * many values it pushed. Where Unity has several overloads, a callback picks one by argument count
 * and then by LuaScriptMgr.CheckTypes, trying candidates in the order written. A call that matches
 * none of them reports a Lua error.
 */
using System;
using LuaInterface;

public class MonoBehaviourWrap
{
	static Type classType = typeof(UnityEngine.MonoBehaviour);

	public static void Register(IntPtr L)
	{
		// Names in this table become callable from Lua. New and GetClassType are binding helpers,
		// and __eq carries Lua's equality metamethod name and points at Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("print", print),
			new LuaMethod("StartCoroutine", StartCoroutine),
			new LuaMethod("StopCoroutine", StopCoroutine),
			new LuaMethod("StopAllCoroutines", StopAllCoroutines),
			new LuaMethod("Invoke", Invoke),
			new LuaMethod("InvokeRepeating", InvokeRepeating),
			new LuaMethod("CancelInvoke", CancelInvoke),
			new LuaMethod("IsInvoking", IsInvoking),
			new LuaMethod("New", _CreateMonoBehaviour),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs a getter and a setter callback for one property, and useGUILayout is
		// the only property exposed here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("useGUILayout", get_useGUILayout, set_useGUILayout),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.MonoBehaviour", typeof(UnityEngine.MonoBehaviour), regs, fields, typeof(UnityEngine.Behaviour));
	}

	/// <summary>
	/// Takes exactly zero Lua arguments, builds the object with the plain constructor and pushes it
	/// as the single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMonoBehaviour(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.MonoBehaviour obj = new UnityEngine.MonoBehaviour();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	/// <summary>
	/// Pushes the System.Type for MonoBehaviour, which Lua code can pass on to calls that expect a
	/// Type, such as FindObjectOfType in ObjectWrap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useGUILayout(IntPtr L)
	{
		// Slot 1 holds the indexed object. Because obj is typed as a Unity object, the null test
		// uses Unity's overloaded equality, so a destroyed component also takes the error branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A Lua table in slot 1 means a member that a table lacks was looked up. Any other
			// kind of value is reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useGUILayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useGUILayout on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.useGUILayout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useGUILayout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useGUILayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useGUILayout on a nil value");
			}
		}

		// Slot 3 holds the assigned value and slot 1 the object. The value is read as a Lua
		// boolean.
		obj.useGUILayout = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int print(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		UnityEngine.MonoBehaviour.print(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCoroutine(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The IEnumerator overload is tested before the string one. A two-argument call that
		// matches neither type falls through to the error at the end.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(System.Collections.IEnumerator)))
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.IEnumerator));
			UnityEngine.Coroutine o = obj.StartCoroutine(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(string)))
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Coroutine o = obj.StartCoroutine(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		// Three slots select the name-plus-value overload with no type check. Slot 2 is read as
		// the method name and slot 3 as the value passed to it.
		if (count == 3)
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			UnityEngine.Coroutine o = obj.StartCoroutine(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: MonoBehaviour.StartCoroutine");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopCoroutine(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Candidates are tried as IEnumerator, then Coroutine, then string. All three use exactly
		// two slots, so only CheckTypes tells them apart.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(System.Collections.IEnumerator)))
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.IEnumerator));
			obj.StopCoroutine(arg0);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(UnityEngine.Coroutine)))
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			UnityEngine.Coroutine arg0 = (UnityEngine.Coroutine)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Coroutine));
			obj.StopCoroutine(arg0);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(string)))
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.StopCoroutine(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: MonoBehaviour.StopCoroutine");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAllCoroutines(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
		obj.StopAllCoroutines();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.Invoke(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InvokeRepeating(IntPtr L)
	{
		// Exactly four slots are required. Slot 3 is the first delay and slot 4 the repeat
		// interval, and both are cast from GetNumber's result to float, as in Invoke.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.InvokeRepeating(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelInvoke(IntPtr L)
	{
		// One slot cancels every pending Invoke on the object, and two slots cancel only the named
		// method.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			obj.CancelInvoke();
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.CancelInvoke(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: MonoBehaviour.CancelInvoke");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInvoking(IntPtr L)
	{
		// Uses the same dispatch as CancelInvoke: one slot asks about any pending invoke, two ask
		// about the named method, and the answer is pushed as a boolean.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			bool o = obj.IsInvoking();
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.IsInvoking(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: MonoBehaviour.IsInvoking");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both operands go through an as-cast, so any non-Unity value becomes null. Unity's
		// overloaded == then treats two such values, or one of them against a destroyed object, as
		// equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
