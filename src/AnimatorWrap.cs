/*
 * Binds UnityEngine.Animator for Lua scripts: parameter setters and getters, triggers, layer
 * weight, playback control, state queries, several properties and an equality metamethod. Most
 * methods expect the Animator at stack slot 1, which a Lua colon call supplies, so the argument
 * count from lua_gettop includes it. Overloaded methods test the count and then the argument types
 * in a fixed order and call the first overload that matches, or raise "invalid arguments" when
 * none does. Methods with a single form check only the count and convert arguments directly.
 * Results return by pushing onto the stack, with the return value giving how many were pushed.
 */
using System;
using LuaInterface;

public class AnimatorWrap
{
	static Type classType = typeof(UnityEngine.Animator);

	public static void Register(IntPtr L)
	{
		// "__eq" is the Lua equality metamethod name, so registering Lua_Eq under it makes ==
		// between two Lua-side animators run the comparison defined below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StringToHash", StringToHash),
			new LuaMethod("SetFloat", SetFloat),
			new LuaMethod("GetFloat", GetFloat),
			new LuaMethod("SetInteger", SetInteger),
			new LuaMethod("GetInteger", GetInteger),
			new LuaMethod("SetBool", SetBool),
			new LuaMethod("GetBool", GetBool),
			new LuaMethod("SetTrigger", SetTrigger),
			new LuaMethod("ResetTrigger", ResetTrigger),
			new LuaMethod("SetLayerWeight", SetLayerWeight),
			new LuaMethod("Play", Play),
			new LuaMethod("CrossFade", CrossFade),
			new LuaMethod("Rebind", Rebind),
			new LuaMethod("GetCurrentAnimatorStateInfo", GetCurrentAnimatorStateInfo),
			new LuaMethod("New", _CreateAnimator),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Fields with both a getter and a setter are writable from Lua, while those with a null
		// setter are read-only.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("runtimeAnimatorController", get_runtimeAnimatorController, set_runtimeAnimatorController),
			new LuaField("speed", get_speed, set_speed),
			new LuaField("isInitialized", get_isInitialized, null),
			new LuaField("parameters", get_parameters, null),
			new LuaField("parameterCount", get_parameterCount, null),
			new LuaField("layerCount", get_layerCount, null),
		};

		// UnityEngine.Behaviour is passed as the base type, matching Animator's parent class in
		// Unity.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Animator", typeof(UnityEngine.Animator), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Animator obj = new UnityEngine.Animator();
		// Animator is a reference type, so it goes through Push, not the PushValue used for
		// structs.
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
	static int get_runtimeAnimatorController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// Casting a null reference succeeds, so the null test below still catches the case where
		// no object was found at slot 1.
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runtimeAnimatorController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runtimeAnimatorController on a nil value");
			}
		}

		// luaL_error raises a Lua error, so this read is reached only when obj is not null.
		LuaScriptMgr.Push(L, obj.runtimeAnimatorController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runtimeAnimatorController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runtimeAnimatorController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runtimeAnimatorController on a nil value");
			}
		}

		// The new value is read from slot 3, the position it has when Lua calls a __newindex
		// handler with object, key and value, and it must be a RuntimeAnimatorController.
		obj.runtimeAnimatorController = (UnityEngine.RuntimeAnimatorController)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RuntimeAnimatorController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		// GetNumber returns a double, and the cast narrows it to float for the property.
		obj.speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInitialized(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isInitialized");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isInitialized on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isInitialized);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parameters(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parameters");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parameters on a nil value");
			}
		}

		// The parameter array goes to Lua through PushArray rather than as a single object.
		LuaScriptMgr.PushArray(L, obj.parameters);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parameterCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parameterCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parameterCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.parameterCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layerCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name layerCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index layerCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.layerCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StringToHash(IntPtr L)
	{
		// StringToHash is static, so no Animator occupies slot 1 and the string is the only
		// argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The returned int id can be passed to the int overloads below in place of the name
		// string.
		int o = UnityEngine.Animator.StringToHash(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFloat(IntPtr L)
	{
		// A colon call like anim:SetFloat(id, 0.5) puts anim at slot 1, so lua_gettop returns 3
		// for two visible arguments.
		int count = LuaDLL.lua_gettop(L);

		// The int-keyed test comes first, so a numeric id picks the hash overload; a name string
		// falls through to the next test.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(float)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetFloat(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(float)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetFloat(arg0, arg1);
			return 0;
		}

		// The five-argument form, name, value, damp time and delta time, is chosen by count alone,
		// with no CheckTypes test before the values are read.
		if (count == 5)
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
			obj.SetFloat(arg0, arg1, arg2, arg3);
			return 0;
		}

		// Reached when no branch matched, for example anim:SetFloat("Speed") with a count of 2.
		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.SetFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFloat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			// The cast truncates toward zero, so a Lua value of 3.9 becomes id 3.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			float o = obj.GetFloat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float o = obj.GetFloat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.GetFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInteger(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both SetInteger overloads require an integer value, and GetNumber's double is truncated,
		// so 2.7 is stored as 2.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetInteger(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetInteger(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.SetInteger");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInteger(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int o = obj.GetInteger(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.GetInteger(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.GetInteger");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBool(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The bool value is read with GetBoolean after CheckTypes has accepted a bool at slot 3.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(bool)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.SetBool(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(bool)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.SetBool(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.SetBool");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBool(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.GetBool(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.GetBool(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.GetBool");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTrigger(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Triggers take only a key, so count is 2: the Animator plus an id or a name.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.SetTrigger(arg0);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.SetTrigger(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.SetTrigger");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTrigger(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// ResetTrigger mirrors SetTrigger's dispatch, testing the int id first and then the name.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.ResetTrigger(arg0);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.ResetTrigger(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.ResetTrigger");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayerWeight(IntPtr L)
	{
		// SetLayerWeight has one form and needs exactly the Animator, a layer index and a weight;
		// the index is truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SetLayerWeight(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Play has six forms: a state given by id or name, then an optional layer, then an
		// optional normalized time, so counts 2, 3 and 4 each have an int and a string branch.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.Play(arg0);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.Play(arg0);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.Play(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(int)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.Play(arg0, arg1);
			return 0;
		}

		// With count 4 the slot-4 value must pass a float check, and GetNumber narrows it to
		// float.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(int), typeof(float)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.Play(arg0, arg1, arg2);
			return 0;
		}

		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(int), typeof(float)))
		{
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.Play(arg0, arg1, arg2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.Play");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CrossFade(IntPtr L)
	{
		// Only the name-and-duration form of CrossFade is exposed, so exactly three stack values
		// are accepted.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.CrossFade(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Rebind(IntPtr L)
	{
		// Rebind takes only the Animator, so the count must be 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
		obj.Rebind();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentAnimatorStateInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Animator obj = (UnityEngine.Animator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animator");
		// The layer index is truncated to int before the state for that layer is read.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.AnimatorStateInfo o = obj.GetCurrentAnimatorStateInfo(arg0);
		// The result is a UnityEngine.AnimatorStateInfo pushed by value, the type
		// AnimatorStateInfoWrap registers, so its fields are read through that wrapper's getters.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null through as instead of raising an
		// error.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both operands are typed UnityEngine.Object, so Unity's overloaded == operator performs
		// the comparison, not plain reference equality.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
