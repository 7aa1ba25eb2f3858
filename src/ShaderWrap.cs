/*
 * Binds UnityEngine.Shader to Lua. Register builds a table of static methods and two property
 * accessors and hands them to LuaScriptMgr.RegisterLib. Each callback then reads any arguments it
 * takes from the Lua stack, calls the matching Shader API, pushes any result and returns how many
 * values it pushed. The SetGlobal* callbacks accept either an int property ID, as PropertyToID
 * returns, or a property name, while the GetGlobal* callbacks accept only a name. renderQueue is a
 * per-instance field whose accessors look up the Shader in stack slot 1; globalMaximumLOD is
 * static and needs no instance.
 */
using System;
using LuaInterface;

public class ShaderWrap
{
	static Type classType = typeof(UnityEngine.Shader);

	public static void Register(IntPtr L)
	{
		// Lua-callable names are mapped to the static callbacks below; "New" and "__eq" are in
		// this list, so construction and Lua == comparison go through _CreateShader and Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Find", Find),
			new LuaMethod("PropertyToID", PropertyToID),
			new LuaMethod("WarmupAllShaders", WarmupAllShaders),
			new LuaMethod("EnableKeyword", EnableKeyword),
			new LuaMethod("DisableKeyword", DisableKeyword),
			new LuaMethod("IsKeywordEnabled", IsKeywordEnabled),
			new LuaMethod("SetGlobalFloat", SetGlobalFloat),
			new LuaMethod("SetGlobalColor", SetGlobalColor),
			new LuaMethod("SetGlobalVector", SetGlobalVector),
			new LuaMethod("SetGlobalMatrix", SetGlobalMatrix),
			new LuaMethod("SetGlobalTexture", SetGlobalTexture),
			new LuaMethod("GetGlobalFloat", GetGlobalFloat),
			new LuaMethod("GetGlobalVector", GetGlobalVector),
			new LuaMethod("GetGlobalColor", GetGlobalColor),
			new LuaMethod("GetGlobalTexture", GetGlobalTexture),
			new LuaMethod("New", _CreateShader),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter, and both fields here are writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("renderQueue", get_renderQueue, set_renderQueue),
			new LuaField("globalMaximumLOD", get_globalMaximumLOD, set_globalMaximumLOD),
		};

		// UnityEngine.Object is passed as the base type for the registered library.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Shader", typeof(UnityEngine.Shader), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShader(IntPtr L)
	{
		// Any argument count other than zero is rejected before the Shader is constructed.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Shader obj = new UnityEngine.Shader();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached typeof(UnityEngine.Shader) rather than an instance's runtime type, so
		// it needs no arguments.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Shader obj = (UnityEngine.Shader)o;

		// When no Shader comes back from slot 1, the error text depends on the Lua type found
		// there: a table gets "unknown member name", and any other type gets the nil-index
		// message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name renderQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index renderQueue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.renderQueue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_renderQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Shader obj = (UnityEngine.Shader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name renderQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index renderQueue on a nil value");
			}
		}

		// The value is taken from stack slot 3, with slot 1 holding the Shader. The double is cast
		// to int and truncated toward zero, so 2999.9 sets 2999 and -1.5 sets -1.
		obj.renderQueue = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_globalMaximumLOD(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Shader.globalMaximumLOD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_globalMaximumLOD(IntPtr L)
	{
		// This is a static property, so slot 1 is not consulted; the value in slot 3 is truncated
		// to int the same way as renderQueue.
		UnityEngine.Shader.globalMaximumLOD = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Exactly one argument is required. It is read as a string and passed to Shader.Find, and
		// whatever Find returns is pushed.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Shader o = UnityEngine.Shader.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PropertyToID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The returned int ID can be passed back to the SetGlobal* callbacks in place of the name.
		int o = UnityEngine.Shader.PropertyToID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WarmupAllShaders(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Shader.WarmupAllShaders();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableKeyword(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Shader.EnableKeyword(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableKeyword(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Shader.DisableKeyword(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsKeywordEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = UnityEngine.Shader.IsKeywordEnabled(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGlobalFloat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Overloads are resolved by hand. There must be exactly two arguments; they are tried
		// first as (int, float) and then as (string, float), and the first pattern CheckTypes
		// accepts from slot 1 picks the Shader overload.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(float)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Shader.SetGlobalFloat(arg0, arg1);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(float)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Shader.SetGlobalFloat(arg0, arg1);
			return 0;
		}

		// Reached when the count is not 2 or neither type pattern matched, for example
		// SetGlobalFloat("_X") with one argument.
		LuaDLL.luaL_error(L, "invalid arguments to method: Shader.SetGlobalFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGlobalColor(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(UnityEngine.Color)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
			UnityEngine.Shader.SetGlobalColor(arg0, arg1);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Color)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
			UnityEngine.Shader.SetGlobalColor(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Shader.SetGlobalColor");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGlobalVector(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(UnityEngine.Vector4)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			UnityEngine.Vector4 arg1 = LuaScriptMgr.GetVector4(L, 2);
			UnityEngine.Shader.SetGlobalVector(arg0, arg1);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Vector4)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Vector4 arg1 = LuaScriptMgr.GetVector4(L, 2);
			UnityEngine.Shader.SetGlobalVector(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Shader.SetGlobalVector");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGlobalMatrix(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(UnityEngine.Matrix4x4)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			// Matrix4x4 is fetched as an object through GetNetObject and unboxed, unlike Color and
			// Vector4, which have dedicated getters.
			UnityEngine.Matrix4x4 arg1 = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Matrix4x4));
			UnityEngine.Shader.SetGlobalMatrix(arg0, arg1);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Matrix4x4)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Matrix4x4 arg1 = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Matrix4x4));
			UnityEngine.Shader.SetGlobalMatrix(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Shader.SetGlobalMatrix");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGlobalTexture(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(UnityEngine.Texture)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			// Textures are read with GetUnityObject, as Texture derives from UnityEngine.Object.
			UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Texture));
			UnityEngine.Shader.SetGlobalTexture(arg0, arg1);
			return 0;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Texture)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Texture));
			UnityEngine.Shader.SetGlobalTexture(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Shader.SetGlobalTexture");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGlobalFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only the name form is handled here; there is no int-ID path, unlike in the setters.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		float o = UnityEngine.Shader.GetGlobalFloat(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGlobalVector(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Vector4 o = UnityEngine.Shader.GetGlobalVector(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGlobalColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Color o = UnityEngine.Shader.GetGlobalColor(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGlobalTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Texture o = UnityEngine.Shader.GetGlobalTexture(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that is not a UnityEngine.Object into null, so two such
		// values compare equal. The == below is UnityEngine.Object's operator because both
		// variables have that static type.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
