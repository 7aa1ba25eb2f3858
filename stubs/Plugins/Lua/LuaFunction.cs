/*
 * Stand-in for the Lua framework's LuaFunction and LuaTable: registry references to a Lua
 * function or table. Calls are protected; an error comes back as LuaScriptException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LuaInterface
{
    public class LuaFunction
    {
        /// <summary>
        /// When set, every call opens a window of the dead-loop checker.
        /// </summary>
        public static bool CheckDeadLoop = false;

        protected IntPtr L;
        protected int reference;
        LuaState state = LuaScriptMgr.lua;

        public LuaFunction(int reference, IntPtr L)
        {
            this.reference = reference;
            this.L = L;
        }

        public int GetReference()
        {
            return reference;
        }

        public void Push(IntPtr L)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, reference);
        }

        /// <summary>
        /// Pushes the error handler and the function; the caller pushes the arguments on the same
        /// state and calls PCall with the returned top.
        /// </summary>
        public int BeginPCall()
        {
            if (state == null || state != LuaScriptMgr.lua)
            {
                throw new LuaScriptException("the Lua state of this function has been closed", string.Empty);
            }
            int oldTop = LuaDLL.lua_gettop(L);
            LuaDLL.ulua_pushtraceback(L);
            Push(L);
            return oldTop;
        }

        public void PCall(int oldTop, int nArgs)
        {
            LuaScriptMgr.Call(L, oldTop, nArgs, LuaDLL.LUA_MULTRET);
        }

        public object[] PopValues(int oldTop)
        {
            return LuaScriptMgr.PopValues(L, oldTop + 1);
        }

        public void EndPCall(int oldTop)
        {
            LuaDLL.lua_settop(L, oldTop);
        }

        public object[] Call(params object[] args)
        {
            int oldTop = BeginPCall();
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
            {
                LuaScriptMgr.Push(L, args[i]);
            }
            PCall(oldTop, n);
            object[] ret = PopValues(oldTop);
            EndPCall(oldTop);
            return ret;
        }

        public void Dispose()
        {
            if (reference > 0 && state != null && state == LuaScriptMgr.lua)
            {
                LuaDLL.luaL_unref(L, LuaDLL.LUA_REGISTRYINDEX, reference);
            }
            reference = -1;
        }

        /// <summary>
        /// Two references are equal when they name the same Lua function of the live state.
        /// </summary>
        public override bool Equals(object o)
        {
            LuaFunction f = o as LuaFunction;
            if (f == null || f.state != state || state != LuaScriptMgr.lua)
            {
                return false;
            }
            Push(L);
            f.Push(L);
            bool same = LuaDLL.lua_rawequal(L, -1, -2) != 0;
            LuaDLL.lua_pop(L, 2);
            return same;
        }
    }

    public class LuaTable
    {
        IntPtr L;
        int reference;

        public LuaTable(int reference, IntPtr L)
        {
            this.reference = reference;
            this.L = L;
        }

        public void Push(IntPtr L)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, reference);
        }

        public object this[string key]
        {
            // Reads the key with rawget, so a metatable's __index is never consulted and a dotted
            // key is one plain key, unlike the framework's LuaTable, whose indexer goes through
            // lua_gettable and walks a dotted path.
            get
            {
                Push(L);
                LuaDLL.lua_pushstring(L, key);
                LuaDLL.lua_rawget(L, -2);
                object ret = LuaScriptMgr.GetVarObject(L, -1);
                LuaDLL.lua_pop(L, 2);
                return ret;
            }
            // Writes with rawset, so a metatable's __newindex never runs, unlike the framework's
            // LuaTable, whose setter goes through lua_settable.
            set
            {
                Push(L);
                LuaDLL.lua_pushstring(L, key);
                LuaScriptMgr.Push(L, value);
                LuaDLL.lua_rawset(L, -3);
                LuaDLL.lua_pop(L, 1);
            }
        }

        public ICollection Keys
        {
            get
            {
                List<object> keys = new List<object>();
                Push(L);
                LuaDLL.lua_pushnil(L);
                while (LuaDLL.lua_next(L, -2) != 0)
                {
                    keys.Add(LuaScriptMgr.GetVarObject(L, -2));
                    LuaDLL.lua_pop(L, 1);
                }
                LuaDLL.lua_pop(L, 1);
                return keys;
            }
        }

        public void Dispose()
        {
            if (reference > 0 && LuaScriptMgr.lua != null && LuaScriptMgr.lua.L == L)
            {
                LuaDLL.luaL_unref(L, LuaDLL.LUA_REGISTRYINDEX, reference);
            }
            reference = -1;
        }
    }
}
