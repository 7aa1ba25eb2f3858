/*
 * Exposes Unity's RenderTextureFormat enum to Lua scripts as a table of named entries. Register
 * passes the enums table to LuaScriptMgr.RegisterLib under the name
 * "UnityEngine.RenderTextureFormat". Each entry binds a Lua-visible name to a static callback that
 * pushes one fixed enum value onto the Lua stack and reports one result. IntToEnum works the other
 * way: it turns a Lua number into the enum type so that scripts can build a format from an
 * integer. No state is kept between calls apart from the static enums table.
 */
using System;
using LuaInterface;
using UnityEngine;

public class RenderTextureFormatWrap
{
	/// <summary>
	/// Binding table read by Register: 27 getters, one per exposed format, plus IntToEnum, 28
	/// entries in all. The string is the name Lua sees and the delegate is what runs. To expose
	/// another format, write a getter below and add its entry here, since a getter missing from
	/// this table cannot be reached from Lua.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("ARGB32", GetARGB32),
		new LuaMethod("Depth", GetDepth),
		new LuaMethod("ARGBHalf", GetARGBHalf),
		new LuaMethod("Shadowmap", GetShadowmap),
		new LuaMethod("RGB565", GetRGB565),	
		new LuaMethod("ARGB4444", GetARGB4444),
		new LuaMethod("ARGB1555", GetARGB1555),
		new LuaMethod("Default", GetDefault),
		new LuaMethod("ARGB2101010", GetARGB2101010),
		new LuaMethod("DefaultHDR", GetDefaultHDR),
		new LuaMethod("ARGB64", GetARGB64),
		new LuaMethod("ARGBFloat", GetARGBFloat),
		new LuaMethod("RGFloat", GetRGFloat),
		new LuaMethod("RGHalf", GetRGHalf),
		new LuaMethod("RFloat", GetRFloat),
		new LuaMethod("RHalf", GetRHalf),
		new LuaMethod("R8", GetR8),
		new LuaMethod("ARGBInt", GetARGBInt),
		new LuaMethod("RGInt", GetRGInt),
		new LuaMethod("RInt", GetRInt),
		new LuaMethod("BGRA32", GetBGRA32),
		new LuaMethod("RGB111110Float", GetRGB111110Float),
		new LuaMethod("RG32", GetRG32),
		new LuaMethod("RGBAUShort", GetRGBAUShort),
		new LuaMethod("RG16", GetRG16),
		new LuaMethod("BGRA10101010_XR", GetBGRA10101010_XR),
		new LuaMethod("BGR101010_XR", GetBGR101010_XR),
		new LuaMethod("IntToEnum", IntToEnum)
	};

	public RenderTextureFormatWrap()
	{
	}

	/// <summary>
	/// L is the native Lua state pointer. The same table is registered into whichever state is
	/// passed.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The dotted string is the library path under which Lua looks up these entries. The typeof
		// argument hands the managed enum type to the registration alongside that path.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderTextureFormat", typeof(RenderTextureFormat), enums);
	}

	/// <summary>
	/// Marks the method as a native-to-managed callback, which Mono AOT targets need so that the
	/// Lua library can call this static method through a function pointer. Every callback in this
	/// table carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGB32(IntPtr L)
	{
		// Pushes the value as a RenderTextureFormat rather than as a plain number, so the Lua side
		// receives the enum type.
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGB32);
		// The return value tells Lua how many values the callback left on the stack. Here that is
		// the single enum just pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDepth(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.Depth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGBHalf(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGBHalf);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetShadowmap(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.Shadowmap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRGB565(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RGB565);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGB4444(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGB4444);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGB1555(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGB1555);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDefault(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.Default);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGB2101010(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGB2101010);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDefaultHDR(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.DefaultHDR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGB64(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGB64);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGBFloat(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGBFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRGFloat(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RGFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRGHalf(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RGHalf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRFloat(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRHalf(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RHalf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetR8(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.R8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARGBInt(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.ARGBInt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRGInt(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RGInt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRInt(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RInt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBGRA32(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.BGRA32);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRGB111110Float(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RGB111110Float);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRG32(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RG32);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRGBAUShort(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RGBAUShort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRG16(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.RG16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBGRA10101010_XR(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.BGRA10101010_XR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBGR101010_XR(IntPtr L)
	{
		LuaScriptMgr.Push(L, RenderTextureFormat.BGR101010_XR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Stack index 1 is the first argument of the Lua call, so IntToEnum(5) reads 5 here.
		int arg = (int)LuaDLL.lua_tonumber_32(L, 1);
		// The C# enum cast does not check the integer against the named members, so any int
		// becomes a RenderTextureFormat that carries that integer.
		RenderTextureFormat enm = (RenderTextureFormat)arg;
		// Pushes the enum value the same way the named getters do, so Lua sees the same type
		// whether a format comes from a name or from a number.
		LuaScriptMgr.Push(L, enm);
		return 1;
	}
}
