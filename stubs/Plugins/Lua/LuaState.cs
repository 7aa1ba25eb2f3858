/*
 * Stand-in for the Lua framework's state handles, exception, and the pinned-array adapter.
 */
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{
    public class LuaState
    {
        public IntPtr L;

        public LuaState(IntPtr L)
        {
            this.L = L;
        }
    }

    /// <summary>
    /// An error raised in Lua or by C# code that Lua called; the message of a failed protected
    /// call carries Lua's "stack traceback:".
    /// </summary>
    public class LuaScriptException : Exception
    {
        private string source;

        public LuaScriptException(string message, string source) : base(message)
        {
            this.source = source;
        }

        public override string Source
        {
            get { return source; }
        }
    }

    /// <summary>
    /// One slot of a pinned number block (a Lua number).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LuaJitTValue
    {
        public double n;
    }

    public static class LuaJitAdapter
    {
        /// <summary>
        /// Slots 0..max of the block that Lua pinned under idx with gse_pin_array(idx, max), or
        /// IntPtr.Zero if none is pinned.
        /// </summary>
        [DllImport(LuaDLL.ULUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr gse_c_get_pinned_array(int idx);
    }
}
