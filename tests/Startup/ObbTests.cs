/*
 * Builds a package by hand with a res.man naming obbv:3 and skippatch:true, the shipped gse_conf,
 * and a U1Main.lua. It also puts a zip named main.3.<identifier>.obb in the persistent folder,
 * holding a different U1Main.lua. On the tvOS route it ticks until ResUpdateMgr reports done. It
 * then checks that the obb folder got res.man and that the script which ran came from the obb.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

namespace Game.Tests.Startup
{
    // The expansion-file steps of the mobile/tvOS route: a package that names an obb version gets
    // the obb archive unpacked into the obb folder, whose scripts then run.
    [Collection("player")]
    public class ObbTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1obb_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            StartScene.End(mRoot);
        }

        [Fact]
        public void ObbIsUnpackedAndItsScriptsRun()
        {
            string pkg = Path.Combine(mRoot, "StreamingAssets");
            Directory.CreateDirectory(Path.Combine(pkg, "U1"));
            File.WriteAllText(Path.Combine(pkg, "res.man"), "fv:1,ver:1.0.0.0,chnl:default,obbv:3,skippatch:true");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "gse_conf"), Path.Combine(pkg, "gse_conf"));
            File.WriteAllText(Path.Combine(pkg, "U1", "U1Main.lua"), "U1GameInit = { started = true }\n");
            string persistent = Path.Combine(mRoot, "persistent");
            Directory.CreateDirectory(persistent);
            // The file name pairs obbv:3 with Application.identifier; the zip holds a single entry
            // at U1/U1Main.lua.
            using (var zip = ZipFile.Open(Path.Combine(persistent, "main.3." + Application.identifier + ".obb"), ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry("U1/U1Main.lua").Open()))
                w.Write("U1GameInit = { started = true, fromObb = true }\n");

            StartScene.Make(mRoot, RuntimePlatform.tvOS, pkg);
            new GameObject("u1main").AddComponent<U1Main>();
            // The loop is bounded to 100 ticks of 0.1 s each, and the assert below catches a flow
            // that never finishes.
            for (int i = 0; i < 100 && !GSEG.ResUpdateMgr.IsUpdateDone(); i++) { HeadlessPlayer.Tick(0.1f); System.Threading.Thread.Sleep(5); }

            Assert.True(GSEG.ResUpdateMgr.IsUpdateDone());
            Assert.Contains("obbv:3", File.ReadAllText(Path.Combine(GSEFileUtil.GetObbDataPath(), "res.man")));
            // Only the obb's script sets fromObb, so true here shows that the obb copy of
            // U1Main.lua ran and not the package one.
            Assert.Equal(true, GSEG.LuaScriptMgr.DoString("return U1GameInit.fromObb")[0]);
        }
    }
}
