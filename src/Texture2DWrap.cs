/*
 * Exposes UnityEngine.Texture2D to Lua: construction in three argument forms, two read-only
 * properties, pixel reads and writes, Apply, Resize, ReadPixels, and image encoding and decoding.
 * Register records the callable names and the property getters and registers them under
 * UnityEngine.Texture2D with Texture as the base type. Overloaded entry points pick the Unity
 * overload by counting stack slots with lua_gettop. Instance methods take the texture from slot 1.
 * Unity keeps SetPixel and SetPixels changes on the CPU copy until Apply uploads them, so scripts
 * call Apply after their pixel writes.
 */
using System;
using LuaInterface;

public class Texture2DWrap
{
	static Type classType = typeof(UnityEngine.Texture2D);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetPixel", GetPixel),
			new LuaMethod("SetPixel", SetPixel),
			new LuaMethod("GetPixels", GetPixels),
			new LuaMethod("SetPixels", SetPixels),
			new LuaMethod("Apply", Apply),
			new LuaMethod("Resize", Resize),
			new LuaMethod("ReadPixels", ReadPixels),
			new LuaMethod("LoadImage", LoadImage),
			new LuaMethod("EncodeToPNG", EncodeToPNG),
			new LuaMethod("EncodeToJPG", EncodeToJPG),
			new LuaMethod("New", _CreateTexture2D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both properties pass null as their setter, so format and mipmapCount can be read but not
		// assigned from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("format", get_format, null),
			new LuaField("mipmapCount", get_mipmapCount, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture2D", typeof(UnityEngine.Texture2D), regs, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTexture2D(IntPtr L)
	{
		// The argument count alone selects the Unity constructor, and argument types are not
		// checked before conversion. New(256, 256) has a count of 2 and builds a 256 by 256
		// texture with Unity's defaults for the remaining settings.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Texture2D obj = new UnityEngine.Texture2D(arg0, arg1);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// A count of 4 adds a TextureFormat in slot 3 and the mipmap flag in slot 4.
		if (count == 4)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.TextureFormat arg2 = (UnityEngine.TextureFormat)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextureFormat));
			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			UnityEngine.Texture2D obj = new UnityEngine.Texture2D(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// A count of 5 appends a fifth boolean, which is passed as the constructor's linear flag.
		if (count == 5)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.TextureFormat arg2 = (UnityEngine.TextureFormat)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextureFormat));
			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			bool arg4 = LuaScriptMgr.GetBoolean(L, 5);
			UnityEngine.Texture2D obj = new UnityEngine.Texture2D(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// Counts of 0, 1 or 3, and any count above 5, reach this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Texture2D.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_format(IntPtr L)
	{
		// Property getters resolve slot 1 the same way as the TextMesh accessors: a null leads to
		// a Lua error whose text depends on whether slot 1 is a table.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)o;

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
	static int get_mipmapCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mipmapCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mipmapCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mipmapCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPixel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The receiver is resolved from slot 1. The x and y coordinates are truncated to ints, so
		// GetPixel(3.7, 0) samples column 3.
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Color o = obj.GetPixel(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPixel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// The color comes from slot 4. The write changes only the CPU-side pixel, which reaches
		// the GPU once Apply runs.
		UnityEngine.Color arg2 = LuaScriptMgr.GetColor(L, 4);
		obj.SetPixel(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPixels(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		UnityEngine.Color[] o = obj.GetPixels();
		// The whole pixel array goes back to Lua in one push, so a 256 by 256 texture yields
		// 65,536 colors.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPixels(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		// The Lua array in slot 2 is converted to a Color[] that replaces the texture's pixels in
		// one call.
		UnityEngine.Color[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Color>(L, 2);
		obj.SetPixels(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Apply(IntPtr L)
	{
		// Apply dispatches on the argument count: 1 is the bare call, 2 adds updateMipmaps, and 3
		// adds makeNoLongerReadable after it. Any other count is rejected with a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
			obj.Apply();
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Apply(arg0);
			return 0;
		}

		if (count == 3)
		{
			UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.Apply(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Texture2D.Apply");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Pushes Unity's bool result from Resize, so scripts can tell whether the resize
		// succeeded.
		bool o = obj.Resize(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadPixels(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		// Slot 2 must yield a boxed Rect for the unboxing cast. Slots 3 and 4 give the destination
		// x and y, truncated to ints.
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.ReadPixels(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadImage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		// The Lua array in slot 2 is converted to a byte array before decoding, and LoadImage's
		// bool result is pushed back.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		bool o = obj.LoadImage(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EncodeToPNG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		// Encoding returns a byte array that PushArray hands back to Lua as the single result;
		// EncodeToJPG below does the same with Unity's default JPG quality.
		byte[] o = obj.EncodeToPNG();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EncodeToJPG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Texture2D");
		byte[] o = obj.EncodeToJPG();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Same equality rule as the TextMesh wrapper: both sides are narrowed with "as
		// UnityEngine.Object" and compared with Unity's ==, so a destroyed texture compares equal
		// to a null operand.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
