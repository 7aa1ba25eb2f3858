/*
 * Binds UnityEngine.RenderTexture to Lua. Register publishes five instance methods, a constructor
 * that picks an overload by argument count, a type query, an equality callback and three
 * properties. The static active property needs no receiver. The depth and format accessors first
 * resolve the RenderTexture at stack index 1 and raise a Lua error when it is null. Instance
 * methods check the exact argument count, then resolve the receiver through GetUnityObjectSelf
 * before calling into Unity.
 */
using System;
using LuaInterface;

public class RenderTextureWrap
{
	/// <summary>
	/// This is the System.Type that GetClassType hands back to Lua.
	/// </summary>
	static Type classType = typeof(UnityEngine.RenderTexture);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Create", Create),
			new LuaMethod("Release", Release),
			new LuaMethod("DiscardContents", DiscardContents),
			new LuaMethod("MarkRestoreExpected", MarkRestoreExpected),
			new LuaMethod("SetGlobalShaderProperty", SetGlobalShaderProperty),
			new LuaMethod("New", _CreateRenderTexture),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("active", get_active, set_active),
			new LuaField("depth", get_depth, set_depth),
			new LuaField("format", get_format, set_format),
		};

		// Texture is registered as the base type, matching the C# parent of RenderTexture.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderTexture", typeof(UnityEngine.RenderTexture), regs, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRenderTexture(IntPtr L)
	{
		// The number of values on the Lua stack selects the constructor overload.
		int count = LuaDLL.lua_gettop(L);

		// This overload takes width, height and depth, for example New(256, 256, 24). Each number
		// is truncated, so 255.9 becomes 255.
		if (count == 3)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// This overload adds a RenderTextureFormat, read through GetNetObject and unboxed.
		if (count == 4)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
			UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// This overload adds a RenderTextureReadWrite as the fifth argument.
		if (count == 5)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaScriptMgr.GetNetObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
			UnityEngine.RenderTextureReadWrite arg4 = (UnityEngine.RenderTextureReadWrite)LuaScriptMgr.GetNetObject(L, 5, typeof(UnityEngine.RenderTextureReadWrite));
			UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// Any other argument count, including zero, reaches this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: RenderTexture.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_active(IntPtr L)
	{
		// active is static, so no receiver is read from the stack.
		LuaScriptMgr.Push(L, UnityEngine.RenderTexture.active);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_active(IntPtr L)
	{
		// The value at index 3 is fetched as a RenderTexture and written to the static property.
		UnityEngine.RenderTexture.active = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RenderTexture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_depth(IntPtr L)
	{
		// GetLuaObject maps the Lua value at index 1 back to a C# object. The explicit cast throws
		// InvalidCastException if that object is some other type, and lets null through.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;

		// A null receiver is reported according to its Lua type: a table gets the unknown-member
		// message, and any other type gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name depth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.depth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_depth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name depth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}
		}

		// The number is truncated to int before it is assigned.
		obj.depth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_format(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name format");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index format on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.format);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_format(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name format");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index format on a nil value");
			}
		}

		// format is an enum, so it is read through GetNetObject and unboxed rather than read as a
		// number.
		obj.format = (UnityEngine.RenderTextureFormat)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RenderTextureFormat));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		// Exactly one argument, the receiver, is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderTexture");
		// The bool result of Unity's Create is pushed back as the single return value.
		bool o = obj.Create();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderTexture");
		// Release yields nothing to Lua, hence the 0 return.
		obj.Release();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DiscardContents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderTexture");
		obj.DiscardContents();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarkRestoreExpected(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderTexture");
		obj.MarkRestoreExpected();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGlobalShaderProperty(IntPtr L)
	{
		// The call needs the receiver plus the shader property name.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderTexture");
		// The string at index 2 is passed unchanged as the global shader property name.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetGlobalShaderProperty(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Equality uses the UnityEngine.Object == overload, so a non-Object operand becomes null
		// here.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
