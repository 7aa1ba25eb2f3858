/*
 * Starts the Linux-route scene with a package copy whose Configs/KeyConfig.cfg sets
 * FileCacheMgr.MaxCachSize to 5. From Lua, it checks that this value is read, that a new key is
 * saved to the patch folder's config, that feature versions resolve, and that language 10 survives
 * LuaUtil.LanguageRestart. Dispose clears the static key table, the saved language preference and
 * the string map state, so later tests in the shared player collection do not see them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests.Startup
{
    // Settings that Lua reads and writes after the start: the key config file, the feature versions
    // that U1G.Init declares, and the chosen language, which outlives a language restart.
    [Collection("player")]
    public class KeyConfigTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1keys_" + Guid.NewGuid().ToString("N"));

        public KeyConfigTests()
        {
            string pkg = PackageCopy.Make(mRoot);
            Directory.CreateDirectory(Path.Combine(pkg, "Configs"));
            // Each line of the file is one key and value separated by a comma.
            File.WriteAllText(Path.Combine(pkg, "Configs", "KeyConfig.cfg"), "FileCacheMgr.MaxCachSize,5\n");
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, pkg);
        }

        public void Dispose()
        {
            GSEKeyConfig.KeyValueConst.Clear();
            PlayerPrefs.DeleteKey("USER_LANGUAGE");
            StringMapUtil.OnGameRestart();
            StartScene.End(mRoot);
        }

        [Fact]
        public void LuaReadsAndSavesKeysFeaturesAndLanguage()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
            // saved to the patch folder, beside the downloaded files
            string cfg = Path.Combine(GSEFileUtil.GetPatchPath(), "Configs", "KeyConfig.cfg");
            // The patch Configs folder is created here so that SaveConfig has a folder to write
            // cfg into.
            Directory.CreateDirectory(Path.GetDirectoryName(cfg));

            object[] r = GSEG.LuaScriptMgr.DoString(@"
                GSEKeyConfig.Init()
                local size = GSEKeyConfig.GetInt('FileCacheMgr.MaxCachSize', 100)
                GSEKeyConfig.SetInt('FileCacheMgr.MaxCacheDays', 3)
                GSEKeyConfig.SaveConfig()
                LuaUtil.SetLanguageType(10)
                return size, GSEKeyConfig.GetInt('none', 7), GSEFeatureVersion.Get('respool'), GSEFeatureVersion.Get('none')");
            Assert.Equal(new double[] { 5, 7, 1, 0 }, Array.ConvertAll(r, Convert.ToDouble));
            Assert.Contains("FileCacheMgr.MaxCacheDays,3", File.ReadAllText(cfg));

            LuaUtil.LanguageRestart();
            HeadlessPlayer.Run(1f, 0.1f);
            Assert.Equal(10.0, Convert.ToDouble(GSEG.LuaScriptMgr.DoString("return LuaUtil.GetLanguageType()")[0]));
            // 10 is SystemLanguage.English, so after the restart the audio language string is
            // English(US).
            Assert.Equal("English(US)", StringMapUtil.GetAudioString());
        }
    }
}
