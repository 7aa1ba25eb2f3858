/*
 * Exposes UnityEngine.Material to Lua. Register builds a table of callable methods and a table of
 * properties with getter and setter pairs, then hands both to LuaScriptMgr.RegisterLib under the
 * name UnityEngine.Material with UnityEngine.Object as base type. Each callback follows the Lua
 * C-function convention: it reads its arguments from the stack of state L, with slot 1 holding the
 * material, and returns the number of values it pushed. Overloaded methods choose a Material
 * overload by argument count and LuaScriptMgr.CheckTypes, trying the integer property-id form
 * before the string-name form, and raise a Lua error when neither matches.
 */
using System;
using LuaInterface;

public class MaterialWrap
{
	/// <summary>
	/// Cached Type that GetClassType hands to Lua, so scripts can get the wrapped .NET type without
	/// reflection on their side.
	/// </summary>
	static Type classType = typeof(UnityEngine.Material);

	/// <summary>
	/// Must run against a live Lua state before any script touches UnityEngine.Material; until then
	/// none of the names below exist on the Lua side.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua-visible names map to the callbacks in this class; "New" is the constructor entry
		// point and "__eq" is installed as the equality metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("HasProperty", HasProperty),
			new LuaMethod("SetColor", SetColor),
			new LuaMethod("GetColor", GetColor),
			new LuaMethod("SetFloat", SetFloat),
			new LuaMethod("GetFloat", GetFloat),
			new LuaMethod("SetInt", SetInt),
			new LuaMethod("GetInt", GetInt),
			new LuaMethod("SetVector", SetVector),
			new LuaMethod("GetVector", GetVector),
			new LuaMethod("SetTexture", SetTexture),
			new LuaMethod("GetTexture", GetTexture),
			new LuaMethod("SetTextureOffset", SetTextureOffset),
			new LuaMethod("SetTextureScale", SetTextureScale),
			new LuaMethod("SetBuffer", SetBuffer),
			new LuaMethod("EnableKeyword", EnableKeyword),
			new LuaMethod("DisableKeyword", DisableKeyword),
			new LuaMethod("IsKeywordEnabled", IsKeywordEnabled),
			new LuaMethod("SetOverrideTag", SetOverrideTag),
			new LuaMethod("GetTag", GetTag),
			new LuaMethod("CopyPropertiesFromMaterial", CopyPropertiesFromMaterial),
			new LuaMethod("New", _CreateMaterial),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each property pairs a getter with a setter, so every one of these five is both readable
		// and assignable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("shader", get_shader, set_shader),
			new LuaField("renderQueue", get_renderQueue, set_renderQueue),
			new LuaField("enableInstancing", get_enableInstancing, set_enableInstancing),
			new LuaField("color", get_color, set_color),
			new LuaField("mainTexture", get_mainTexture, set_mainTexture),
		};

		// Passing UnityEngine.Object as the base type lets members registered for the base class
		// resolve on a material as well.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Material", typeof(UnityEngine.Material), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMaterial(IntPtr L)
	{
		// The argument count is the first filter: both constructor forms take exactly one
		// argument, so zero or two arguments reach the error below.
		int count = LuaDLL.lua_gettop(L);

		// Material.New(shader) builds a fresh material that uses that shader.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Shader)))
		{
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Shader));
			UnityEngine.Material obj = new UnityEngine.Material(arg0);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// Material.New(otherMaterial) goes to the Material copy constructor, so the result starts
		// with the source material's shader and properties.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material)))
		{
			UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Material));
			UnityEngine.Material obj = new UnityEngine.Material(arg0);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// Reached for any argument that is neither a Shader nor a Material, including nil; the
		// return 0 after it means no value was pushed.
		LuaDLL.luaL_error(L, "invalid arguments to method: Material.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one value, the Type cached in classType; it reads nothing from the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shader(IntPtr L)
	{
		// Slot 1 is the indexed object; the cast raises InvalidCastException if it holds something
		// other than a Material, while nil passes as null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		// The error text depends on the Lua type of slot 1: a table gets the unknown-member
		// message and anything else gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shader on a nil value");
			}
		}

		// Pushes the Shader object itself, or nil if no shader is set.
		LuaScriptMgr.Push(L, obj.shader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shader on a nil value");
			}
		}

		// The assigned value comes from slot 3, not slot 2; a Lua nil here clears the shader
		// reference.
		obj.shader = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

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

		// Pushes the queue as a Lua number.
		LuaScriptMgr.Push(L, obj.renderQueue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_renderQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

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

		// The (int) cast drops any fractional part, so assigning 3000.9 from Lua stores 3000.
		obj.renderQueue = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableInstancing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enableInstancing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enableInstancing on a nil value");
			}
		}

		// Pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.enableInstancing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableInstancing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enableInstancing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enableInstancing on a nil value");
			}
		}

		// The new flag is read from slot 3 and converted by LuaScriptMgr.GetBoolean.
		obj.enableInstancing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// Pushes a Color value for the material's main color.
		LuaScriptMgr.Push(L, obj.color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// Slot 3 must be convertible by LuaScriptMgr.GetColor.
		obj.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}
		}

		// Pushes the texture object, or nil when none is assigned.
		LuaScriptMgr.Push(L, obj.mainTexture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Material obj = (UnityEngine.Material)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}
		}

		// Any Texture subclass is accepted, because the value is fetched as UnityEngine.Texture.
		obj.mainTexture = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasProperty(IntPtr L)
	{
		// Both overloads take the material plus one key, so count must be 2; the key's type then
		// decides which overload runs.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int)))
		{
			// Method callbacks fetch self through GetUnityObjectSelf with the class name
			// "Material", unlike the property accessors, which use GetLuaObject and cast.
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.HasProperty(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// String branch: the property is looked up by its shader property name.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.HasProperty(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Runs for a wrong count or a key that is neither int nor string, for example a table.
		LuaDLL.luaL_error(L, "invalid arguments to method: Material.HasProperty");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColor(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Three arguments: material, key and a Color; the integer-id form is checked first, so a
		// numeric key never reaches the string branch.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int), typeof(UnityEngine.Color)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 3);
			obj.SetColor(arg0, arg1);
			// Setters push nothing, so they report zero results to Lua.
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string), typeof(UnityEngine.Color)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 3);
			obj.SetColor(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.SetColor");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColor(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same two-way dispatch as HasProperty; the result is pushed as one Color value.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Color o = obj.GetColor(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Color o = obj.GetColor(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.GetColor");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFloat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The value must pass the float type check; it is narrowed from the Lua number with a
		// (float) cast.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int), typeof(float)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetFloat(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string), typeof(float)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetFloat(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.SetFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFloat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Integer property-id lookup; the string form follows.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			float o = obj.GetFloat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float o = obj.GetFloat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.GetFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInt(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both key and value are cut to int, so SetInt(mat, "_X", 2.9) stores 2.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int), typeof(int)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetInt(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string), typeof(int)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetInt(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.SetInt");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Returns the property value as one Lua number.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int o = obj.GetInt(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.GetInt(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.GetInt");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVector(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Slot 3 must check as Vector4 and is converted with LuaScriptMgr.GetVector4.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int), typeof(UnityEngine.Vector4)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Vector4 arg1 = LuaScriptMgr.GetVector4(L, 3);
			obj.SetVector(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string), typeof(UnityEngine.Vector4)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Vector4 arg1 = LuaScriptMgr.GetVector4(L, 3);
			obj.SetVector(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.SetVector");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVector(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Integer-id form; pushes one Vector4.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Vector4 o = obj.GetVector(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Vector4 o = obj.GetVector(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.GetVector");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTexture(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The texture argument is fetched as UnityEngine.Texture, so nil is passed through as
		// null.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int), typeof(UnityEngine.Texture)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture));
			obj.SetTexture(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string), typeof(UnityEngine.Texture)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture));
			obj.SetTexture(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.SetTexture");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTexture(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Pushes the texture, or nil if the property has none.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(int)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Texture o = obj.GetTexture(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Material), typeof(string)))
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Texture o = obj.GetTexture(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.GetTexture");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextureOffset(IntPtr L)
	{
		// Only the string-name overload is exposed here; CheckArgsCount requires exactly three
		// arguments, with no type-based dispatch.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 3);
		obj.SetTextureOffset(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextureScale(IntPtr L)
	{
		// Same shape as SetTextureOffset: material, property name, Vector2.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 3);
		obj.SetTextureScale(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBuffer(IntPtr L)
	{
		// Exactly three arguments: material, buffer name and the buffer.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// ComputeBuffer does not derive from UnityEngine.Object, so it is fetched with
		// GetNetObject rather than GetUnityObject.
		UnityEngine.ComputeBuffer arg1 = (UnityEngine.ComputeBuffer)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.ComputeBuffer));
		obj.SetBuffer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableKeyword(IntPtr L)
	{
		// Takes exactly two arguments, the material and the keyword string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.EnableKeyword(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableKeyword(IntPtr L)
	{
		// Counterpart of EnableKeyword, with the same two-argument shape.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.DisableKeyword(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsKeywordEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Returns one boolean for the named keyword.
		bool o = obj.IsKeywordEnabled(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOverrideTag(IntPtr L)
	{
		// Both tag name and value are read as Lua strings.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetOverrideTag(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTag(IntPtr L)
	{
		// Dispatches on count alone, with no CheckTypes: 3 arguments call GetTag(tag,
		// searchFallbacks), 4 add a default value string.
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			string o = obj.GetTag(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Four arguments: the last one is the string returned when the tag is not found.
		if (count == 4)
		{
			UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			string arg2 = LuaScriptMgr.GetLuaString(L, 4);
			string o = obj.GetTag(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Material.GetTag");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyPropertiesFromMaterial(IntPtr L)
	{
		// Slot 1 is the destination and slot 2 the source, so mat:CopyPropertiesFromMaterial(src)
		// overwrites mat's properties with src's.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Material");
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		obj.CopyPropertiesFromMaterial(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// The as-casts turn anything that is not a UnityEngine.Object into null, and == is
		// UnityEngine.Object's overloaded operator, which also treats a destroyed object as equal
		// to null. Two such values therefore compare equal, and two live objects compare equal
		// only when they are the same object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
