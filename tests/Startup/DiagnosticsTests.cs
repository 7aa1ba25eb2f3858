/*
 * Tests the debug label filled by the frame loop, the leak detector in the scene and the ping job,
 * each driven from Lua or C# after a full headless start. The label checks read the frame rate,
 * the memory mark and three per-frame timings from its text, before and after forcing low memory
 * and queuing a slow callback. Dispose hides the label again and ends the scene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Startup
{
    // The debug label that the frame loop fills: frames per second and memory, marked when the
    // low-memory checker sees danger, which Lua's GM tools can force; the scene's leak detector they drive;
    // and the ping job that picks the best server address.
    [Collection("player")]
    public class DiagnosticsTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1diag_" + Guid.NewGuid().ToString("N"));

        public DiagnosticsTests()
        {
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
        }

        public void Dispose()
        {
            // The label is hidden again so later tests in the collection do not find it shown.
            LuaUtil.HideFpsLable(true);
            StartScene.End(mRoot);
        }

        [Fact]
        public void FpsLabelShowsRateMemoryAndLowMemoryMark()
        {
            GSEG.LuaScriptMgr.DoString("LuaUtil.HideFpsLable(false)");
            // Just over a second of real time passes before the tick that fills the label.
            System.Threading.Thread.Sleep(1100);
            HeadlessPlayer.Tick(0.1f);
            Text label = GameObject.Find("/u1_uiroot/ui_dbginfo/txt_fps").GetComponent<Text>();
            Assert.True(label.gameObject.activeSelf);
            // The label begins with the frame rate truncated to a whole number.
            Assert.StartsWith("fps: " + (long)GSEG.FPS + " lua(MS): ", label.text);
            Assert.True(GSEG.FPS > 0);
            // No "!" mark appears before low memory is forced.
            Assert.DoesNotContain("!", label.text);
            Assert.Equal(false, GSEG.LuaScriptMgr.DoString("return LuaUtil.IsLowMemoryDanger()")[0]);

            GSEG.LuaScriptMgr.DoString("LuaGMUtil.ForceLowMemory()");
            HeadlessPlayer.Tick(0.1f);
            Assert.Equal(true, GSEG.LuaScriptMgr.DoString("return LuaUtil.IsLowMemoryDanger()")[0]);
            // Once low memory is forced, the memory field shows "0!".
            Assert.Contains(" mem: 0!\n", label.text);

            // The frame's main-thread Lua, queued-callback and C# times (all start at 33 ms).
            LuaDelegateColletor.AddFuncDelegate(() => System.Threading.Thread.Sleep(50));
            HeadlessPlayer.Tick(0.1f);
            // Captures the three numbers after "lua(MS): ". An optional space may come before the
            // first slash.
            var times = System.Text.RegularExpressions.Regex.Match(label.text, @"lua\(MS\): (\d+) ?/(\d+)/(\d+)").Groups;
            Assert.True(int.Parse(times[1].Value) < 33 && int.Parse(times[3].Value) < 33, label.text);
            Assert.True(int.Parse(times[2].Value) >= 50, label.text);
        }

        [Fact]
        public void LeakDetectorInTheSceneTakesLuaInfoAndMode()
        {
            // Passes four leak-detector settings from Lua. The detector stays off until a mode is
            // set.
            GSEG.LuaScriptMgr.DoString("LuaGMUtil.DetectLeakSetLuaInfo(1024, 3, 10, 20)");
            GSEDetectLeak detector = UnityEngine.Object.FindObjectOfType<GSEDetectLeak>();
            Assert.Equal(0, detector.detectMode);   // switched off
            GSEG.LuaScriptMgr.DoString("LuaGMUtil.DetectLeakSetMode(2)");
            Assert.Equal(2, detector.detectMode);
        }

        [Fact]
        public void PingJobSavesABestAddressWhenANameFailsToResolve()
        {
            // The saved key is deleted first, so any value read afterwards was written by this
            // run.
            PlayerPrefs.DeleteKey("LAST_BEST_TORDETRA_URL");
            PingUtil ping = PingUtil.Instance;
            // "invalid." can never resolve, because the "invalid" top-level domain is reserved.
            // With one candidate, that address is returned at once.
            Assert.Equal("invalid.", ping.GetBestTordetraAddress(new[] { "invalid." }));
            // The list is polled up to 100 times, each after a 50 ms sleep and a tick, until
            // tordetraList is null, which marks the job's end.
            for (int i = 0; i < 100 && ping.tordetraList != null; i++)
            {
                System.Threading.Thread.Sleep(50);
                HeadlessPlayer.Tick(0.1f);
            }

            Assert.Null(ping.tordetraList);
            Assert.Equal("invalid.", PlayerPrefs.GetString("LAST_BEST_TORDETRA_URL"));
        }
    }
}
