/*
 * Tests the player's error handling and the Lua auto-test runner after a full headless start. The
 * constructor starts the player, then listens for error logs so that startup errors are not
 * counted. A behaviour that throws on every Update first opens the crash window, and later throws
 * mark a critical error. Lua-defined begin, update and dispose hooks drive test cases to pass or
 * fail. The summary error log and the quit request are then checked. Dispose detaches the
 * listener, resets the error manager and ends the scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Startup
{
    // After the start: an exception in a script opens the crash window, and repeated ones stop the
    // game managers; the auto-test runner runs cases to passed or failed.
    [Collection("player")]
    public class ErrorAndAutoTestTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1err_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Only error-level messages are collected, by OnLog, for matching the runner's summary.
        /// </summary>
        readonly List<string> mErrors = new List<string>();

        public ErrorAndAutoTestTests()
        {
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
            // The listener is attached after startup, so startup's own errors are not collected.
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            // The error manager is reset, so a caught exception does not carry over to the next
            // test.
            U1G.U1ErrorMgr.reset();
            StartScene.End(mRoot);
        }

        void OnLog(string condition, string stack, LogType type)
        {
            if (type == LogType.Error) mErrors.Add(condition);
        }

        class Thrower : MonoBehaviour
        {
            /// <summary>
            /// Throws on every frame, which gives one exception per tick.
            /// </summary>
            void Update() { throw new NullReferenceException("broken script"); }
        }

        [Fact]
        public void ExceptionShowsCrashWindowAndRepeatedOnesAreCritical()
        {
            var thrower = new GameObject("thrower").AddComponent<Thrower>();
            HeadlessPlayer.Tick(0.1f);
            // Two ticks: after them the crash window is open but the error is not yet critical.
            HeadlessPlayer.Tick(0.1f);

            var window = GameObject.Find("/u1_uiroot/ui_luacrash(Clone)");
            Assert.NotNull(window);
            string text = window.transform.Find("crash/crash_info/crash_info_txt").GetComponent<Text>().text;
            // The crash text begins with error code 31009.
            Assert.StartsWith("Error Code : 31009 |", text);
            Assert.True(U1G.U1ErrorMgr.hasCaughtException());
            Assert.False(UILuaCrashEditorWnd.Instance().HasCriticalError());

            // Three more ticks of the throwing script turn the error critical.
            HeadlessPlayer.Run(0.3f, 0.1f);
            Assert.True(UILuaCrashEditorWnd.Instance().HasCriticalError());
            // The thrower is destroyed so it stops throwing into later frames.
            UnityEngine.Object.Destroy(thrower.gameObject);
        }

        [Fact]
        public void AutoTestRunsLuaCasesToPassedAndFailed()
        {
            // Begin resets the step count. Update returns false on its first two calls and true on
            // the third, adding a message for the "bad" case, which marks that case failed.
            GSEG.LuaScriptMgr.DoString(@"
                steps = 0
                function GSETestLuaBegin(path) current = path; steps = 0 end
                function GSETestLuaUpdate(dt)
                    steps = steps + 1
                    if steps < 3 then return false end
                    if current == 'bad' then return true, 'bad result' end
                    return true
                end
                function GSETestLuaDispose() end");
            var runner = GSEAutoTestMgr.GetLuaInstance();
            runner.AddLuaTest("good", "passes on its third update", "tester");
            runner.AddLuaTest("bad", "fails with a message", "tester");
            runner.RunTests();
            // One second in 0.1 s ticks is enough for both cases to take three updates each.
            HeadlessPlayer.Run(1f, 0.1f);

            Assert.True(runner.IsTestFinish());
            // The run logs an error summary naming one failed case and carrying its message.
            Assert.Contains(mErrors, e => e.StartsWith("1 testcases failed") && e.Contains("bad result"));
            // A finished run requests quit.
            Assert.True(Application.quitRequested);
        }

        [Fact]
        public void AutoTestFailsTheLastCaseWhoseDisposeThrowsAndStillEnds()
        {
            GSEG.LuaScriptMgr.DoString(@"
                function GSETestLuaBegin(path) end
                function GSETestLuaUpdate(dt) return true end
                function GSETestLuaDispose() error('dispose broke') end");
            var runner = GSEAutoTestMgr.GetLuaInstance();
            runner.AddLuaTest("last", "finishes, then its dispose throws", "tester");
            runner.RunTests();
            HeadlessPlayer.Run(0.3f, 0.1f);

            Assert.True(runner.IsTestFinish());
            // The dispose error fails the case, and its message is in the summary, while the run
            // still finishes and requests quit.
            Assert.Contains(mErrors, e => e.StartsWith("1 testcases failed") && e.Contains("dispose broke"));
            Assert.True(Application.quitRequested);
        }
    }
}
