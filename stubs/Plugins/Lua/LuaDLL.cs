/*
 * Stand-in for the Lua framework's LuaDLL: P/Invoke to Debian's Lua 5.1 (liblua5.1.so.0) and to
 * the native part of this stand-in (libulua.so, stubs/native/ulua). A Lua error must never unwind
 * through managed frames, so luaL_error throws LuaScriptException instead of calling longjmp; every
 * C# function handed to Lua goes through a guard that catches it, leaves the message on the stack
 * and returns to the C trampoline, which raises the error once the managed frame is gone.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public static class LuaDLL
    {
        public const string LUADLL = "lua51";
        public const string ULUADLL = "ulua";
        public const int LUA_REGISTRYINDEX = -10000;
        public const int LUA_GLOBALSINDEX = -10002;
        public const int LUA_MULTRET = -1;
        const int ULUA_ERROR = -1;

        static LuaDLL()
        {
            NativeLibrary.SetDllImportResolver(typeof(LuaDLL).Assembly, ResolveLibrary);
        }

        static IntPtr ResolveLibrary(string name, Assembly assembly, DllImportSearchPath? path)
        {
            if (name == LUADLL)
            {
                return NativeLibrary.Load("liblua5.1.so.0", assembly, path);
            }
            return IntPtr.Zero;
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_newstate();
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_openlibs(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_close(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr L);
        [DllImport(LUADLL, EntryPoint = "lua_gettop", CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop_32(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_remove(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_insert(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_checkstack(IntPtr L, int extra);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern LuaTypes lua_type(IntPtr L, int idx);
        [DllImport(LUADLL, EntryPoint = "lua_type", CallingConvention = CallingConvention.Cdecl)]
        public static extern LuaTypes lua_type_32(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumber(IntPtr L, int idx);
        [DllImport(LUADLL, EntryPoint = "lua_tonumber", CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumber_32(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isnumber(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_toboolean(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern UIntPtr lua_objlen(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawequal(IntPtr L, int idx1, int idx2);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnil(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushboolean(IntPtr L, int b);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawget(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawgeti(IntPtr L, int idx, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawseti(IntPtr L, int idx, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newuserdata(IntPtr L, UIntPtr size);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_next(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbuffer(IntPtr L, byte[] buff, UIntPtr size, string name);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_unref(IntPtr L, int t, int reference);
        [DllImport(LUADLL, EntryPoint = "lua_gc", CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gc_32(IntPtr L, LuaGCOptions what, int data);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getstack(IntPtr L, int level, IntPtr ar);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getinfo(IntPtr L, string what, IntPtr ar);

        [DllImport(ULUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern void ulua_pushcsfunction(IntPtr L, IntPtr fn);
        [DllImport(ULUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int ulua_sethook(IntPtr L, IntPtr fn, int mask, int count);
        [DllImport(ULUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ulua_pushtraceback(IntPtr L);
        [DllImport(ULUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ulua_openlibs(IntPtr L);

        public static void lua_pop(IntPtr L, int n)
        {
            lua_settop(L, -n - 1);
        }

        public static void lua_newtable(IntPtr L)
        {
            lua_createtable(L, 0, 0);
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TNIL;
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            lua_pushboolean(L, b ? 1 : 0);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null)
            {
                lua_pushnil(L);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr str = lua_tolstring(L, idx, out len);
            if (str == IntPtr.Zero)
            {
                return null;
            }
            byte[] bytes = new byte[(int)len];
            Marshal.Copy(str, bytes, 0, bytes.Length);
            return Encoding.UTF8.GetString(bytes);
        }

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name)
        {
            return luaL_loadbuffer(L, buff, (UIntPtr)buff.Length, name);
        }

        /// <summary>
        /// Raises a Lua error with msg. It throws; the guard around the C# function that Lua called
        /// turns it into the Lua error after returning to native code.
        /// </summary>
        public static int luaL_error(IntPtr L, string msg)
        {
            // The message is thrown as it is given, whereas the framework's luaL_error first
            // prepends the chunk name and line from luaL_where and then calls lua_error, so errors
            // raised here carry no position prefix.
            throw new LuaScriptException(msg, string.Empty);
        }

        class FunctionGuard
        {
            public LuaCSFunction func;
            public LuaCSFunction guard;
            public IntPtr ptr;

            public int Call(IntPtr L)
            {
                try
                {
                    return func(L);
                }
                catch (Exception e)
                {
                    PushError(L, e);
                    return ULUA_ERROR;
                }
            }
        }

        static void PushError(IntPtr L, Exception e)
        {
            lua_checkstack(L, 1);
            lua_pushstring(L, e is LuaScriptException ? e.Message : e.ToString());
        }

        static Dictionary<LuaCSFunction, FunctionGuard> guards = new Dictionary<LuaCSFunction, FunctionGuard>();

        /// <summary>
        /// Pushes a C# function as a Lua C function; the guard that wraps it lives as long as the process.
        /// </summary>
        public static void lua_pushstdcallcfunction(IntPtr L, LuaCSFunction func)
        {
            FunctionGuard g;
            lock (guards)
            {
                // Each distinct delegate gets one guard, which the static guards dictionary keeps
                // reachable, so a caller here need not hold func itself. The framework's version
                // instead passes the delegate's own function pointer to lua_pushcclosure, and
                // there the caller must keep the delegate alive for as long as Lua can call it.
                if (!guards.TryGetValue(func, out g))
                {
                    g = new FunctionGuard { func = func };
                    g.guard = g.Call;
                    g.ptr = Marshal.GetFunctionPointerForDelegate(g.guard);
                    guards[func] = g;
                }
            }
            ulua_pushcsfunction(L, g.ptr);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int HookGuardCallback(IntPtr L, IntPtr ar);

        class HookGuard
        {
            public LuaHookCallback hook;
            public HookGuardCallback guard;
            public IntPtr ptr;

            public int Call(IntPtr L, IntPtr ar)
            {
                try
                {
                    hook(L, ar);
                    return 0;
                }
                catch (Exception e)
                {
                    PushError(L, e);
                    return ULUA_ERROR;
                }
            }
        }

        static Dictionary<LuaHookCallback, HookGuard> hookGuards = new Dictionary<LuaHookCallback, HookGuard>();

        /// <summary>
        /// lua_sethook through the native part, so that an error raised by the hook reaches Lua
        /// after the hook has returned. A null hook removes it.
        /// </summary>
        public static int lua_sethook_32(IntPtr L, LuaHookCallback func, int mask, int count)
        {
            if (func == null)
            {
                return ulua_sethook(L, IntPtr.Zero, 0, 0);
            }
            HookGuard g;
            lock (hookGuards)
            {
                if (!hookGuards.TryGetValue(func, out g))
                {
                    g = new HookGuard { hook = func };
                    g.guard = g.Call;
                    g.ptr = Marshal.GetFunctionPointerForDelegate(g.guard);
                    hookGuards[func] = g;
                }
            }
            return ulua_sethook(L, g.ptr, mask, count);
        }
    }
}
