/*
 * Aborts a Lua call that runs longer than five seconds. PostCall installs a hook on the state,
 * counts a started window in luaCounterA and restarts the stopwatch. PreCall stops the stopwatch
 * and counts in luaCounterB. The hook raises a Lua error once 5000 ms have passed while a window
 * is open. All of this state is static and shared by every Lua state.
 */
using LuaInterface;
using System;
using System.Diagnostics;
using UnityEngine;
namespace LuaInterface
{
    class LuaDeadloopChecker
    {
        private static int luaCounterA = 0;
        private static int luaCounterB = 0;
        private static bool printedWarn = false;
        private static Stopwatch mStopWatch = new Stopwatch();

        public LuaDeadloopChecker()
        {
           
        }
        private static LuaHookCallback hookCallback = hookCB;
        private static void hookCB(IntPtr L, IntPtr D)
        {
            // A greater than B means a PostCall has no matching PreCall yet, so a timed window is
            // still open.
            if (luaCounterA > luaCounterB)
            {
                if (mStopWatch.Elapsed.TotalMilliseconds > 5000)
                {
                    LuaDLL.luaL_error(L, "script timeout");
                }
            }
        }

        public static void PreCall()
        {
            mStopWatch.Stop();
            luaCounterB++;
            if (!printedWarn)
            {
                printedWarn = true;
                UnityEngine.Debug.LogError("Lua Check Dead Loop is Running");
            }
        }

        public static void PostCall(IntPtr L)
        {
            LuaDLL.lua_sethook_32(L, hookCallback, 1 << 2, 0);
            luaCounterA++;
            mStopWatch.Reset();
            mStopWatch.Start();
        }
    }
}
