using System;
using System.IO;
using Game.Tests.Startup;
using UnityEngine;
using Xunit;

namespace Game.Tests.Lua
{
    // The desktop start searches the package and not the patch folder (only the mobile route's update
    // puts it in front), so a main script that a mobile run left in the patch folder does not run.
    [Collection("player")]
    public class DesktopScriptSearchTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1search_" + Guid.NewGuid().ToString("N"));

        public DesktopScriptSearchTests()
        {
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
            string patched = Path.Combine(mRoot, "persistent", "patch", "U1", "U1Main.lua");
            Directory.CreateDirectory(Path.GetDirectoryName(patched));
            File.WriteAllText(patched, "U1GameInit = { patched = true }\n");
        }

        public void Dispose()
        {
            StartScene.End(mRoot);
        }

        [Fact]
        public void DesktopStartRunsThePackagesMainScriptNotALeftPatch()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
            Assert.True(U1G.GSEGameInit.IsGameInitDone());
            Assert.Equal(true, GSEG.LuaScriptMgr.DoString("return U1GameInit.started")[0]);
            Assert.Null(GSEG.LuaScriptMgr.DoString("return U1GameInit.patched")[0]);
        }
    }
}
