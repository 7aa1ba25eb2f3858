/*
 * Runs scripts from the streaming-assets package through a fresh Lua manager: the package's own
 * main script, and loose scripts written into a uniquely named folder inside the package. The
 * folder name is the first part of both module names and file paths. Dispose restarts the Lua
 * manager and deletes the folder with its contents.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests.Lua
{
    [Collection("Lua")]
    public class LuaScriptPkgTests : IDisposable
    {
        static readonly string package = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        string folder = Path.Combine(package, "LuaTest" + Guid.NewGuid().ToString("N"));

        public LuaScriptPkgTests()
        {
            // other tests point the player at folders of their own, and may have left the game's
            // managers (whose file system the scripts would be searched in) on them
            if (GSEG.Scheduler != null)
                GSEG.OnGameRestart();
            Application.streamingAssetsPath = package;
        }

        public void Dispose()
        {
            LuaScriptMgr.OnGameRestart();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DoFileRunsLooseScriptsOfThePackage()
        {
            // Scripts are reached relative to the package root, so the folder's name leads both
            // require's dotted name and DoFile's slash path.
            string ns = Path.GetFileName(folder);
            Directory.CreateDirectory(Path.Combine(folder, "U1"));
            File.WriteAllText(Path.Combine(folder, "U1", "Util.lua"), "return { twice = function(n) return n * 2 end }");
            File.WriteAllText(Path.Combine(folder, "U1", "Main.lua"),
                "local util = require '" + ns + ".U1.Util'\nmainValue = util.twice(21)\nfunction fail() error('broken') end");
            LuaScriptMgr mgr = new LuaScriptMgr();
            mgr.Start();
            mgr.DoFile("U1/U1Main");
            mgr.CallLuaModuleFunction("U1GameInit.AutoSetQuality", 5);
            Assert.Equal(5.0, mgr.DoString("return U1GameInit.deviceScore")[0]);
            mgr.DoFile(ns + "/U1/Main");
            Assert.Equal(42.0, mgr.DoString("return mainValue")[0]);
            LuaScriptException e = Assert.Throws<LuaScriptException>(() => mgr.CallLuaModuleFunction("fail"));
            // The third line of the written Main.lua defines fail, which matches the ":3:" in the
            // message.
            Assert.Contains("U1/Main.lua:3: broken", e.Message);
            Assert.Contains("stack traceback:", e.Message);
            Assert.Throws<LuaScriptException>(() => mgr.DoFile(ns + "/U1/Missing"));
        }
    }
}
