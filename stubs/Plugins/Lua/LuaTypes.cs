/*
 * Stand-in for the Lua framework's plain types: value kinds, GC options, hook events, the
 * callback delegates and the image of lua_Debug (the same layout in Lua 5.1 and LuaJIT).
 */
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    public enum LuaHookEvent
    {
        LUA_HOOKCALL = 0,
        LCUA_HOOKRET = 1,
        LUA_HOOKLINE = 2,
        LUA_HOOKCOUNT = 3,
        LUA_HOOKTAILRET = 4,
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr L);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void LuaHookCallback(IntPtr L, IntPtr ar);

    public delegate void TreeVisitor<T>(T data);

    [StructLayout(LayoutKind.Sequential)]
    public struct LuaDebugInfo2
    {
        public LuaHookEvent evt;
        public IntPtr name;
        public IntPtr namewhat;
        public IntPtr what;
        public IntPtr source;
        public int currentline;
        public int nups;
        public int linedefined;
        public int lastlinedefined;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)]
        public string short_src;
        public int i_ci;
    }

    public struct LuaDebugInfo
    {
        public LuaHookEvent evt;
        public string name;
        public string what;
        public string namewhat;
        public string short_src;
        public string source;
        public int linedefined;
        public int lastlinedefined;
        public int currentline;
        public int i_ci;
        public int nups;
    }
}
