using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests.Startup
{
    // The program's start as the host runs it: the main scene (UI root with its camera, and u1main
    // holding U1Main) on the desktop route, which uses no network.
    [Collection("player")]
    public class StartTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1start_" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
        }

        public void Dispose()
        {
            StartScene.End(mRoot);
        }

        [Fact]
        public void StartRunsTheUpdateFlowToLoginAndTheLuaMainScript()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(2f, 0.1f);
            // The logo is still up: the update flow has not started.
            Assert.False(U1G.GSEGameInit.IsGameInitDone());
            HeadlessPlayer.Run(3f, 0.1f);

            Assert.True(U1G.GSEGameInit.IsGameInitDone());
            Assert.Equal(true, GSEG.LuaScriptMgr.DoString("return U1GameInit.started")[0]);
            Assert.Equal("default", U1G.GSEGameInit.GetGameChannel());
            Assert.Equal("1.0.0.0", U1G.GSEGameInit.GetGameVersionString());
            // The game's sound banks replace the first music's.
            Assert.EndsWith("Audio/GeneratedSoundBanks/Linux", AkSoundEngine.basePaths[0]);
            Assert.Equal(new[] { "Init" }, AkBankManager.loadedBanks.Keys);
            // The frame rate is measured over a second of real time.
            System.Threading.Thread.Sleep(1100);
            HeadlessPlayer.Tick(0.1f);
            Assert.True(GSEG.FPS > 0);
        }

        [Fact]
        public void ProjectLayersAreNamedBeforeTheStart()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Tick(0.1f);
            GameObject model = new GameObject("main_city");
            new GameObject("tower").transform.SetParent(model.transform, false);
            model.AddComponent<UIBattleMainModelLogic>().InitModel("UI_Model");

            Assert.Equal(11, model.layer);
            Assert.Equal(11, model.transform.Find("tower").gameObject.layer);
            Assert.Equal(new[] { 8, 9, 10 }, new[] { LayerMask.NameToLayer("Unit"), LayerMask.NameToLayer("Terrain"), LayerMask.NameToLayer("HealthBar") });
        }

        [Fact]
        public void LanguageRestartRunsTheFlowAgainOnFreshManagers()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
            var oldUpdate = GSEG.ResUpdateMgr;
            var oldLua = GSEG.LuaScriptMgr;
            GSEG.LuaScriptMgr.DoString("U1GameInit.marker = 1");
            AkSoundEngine.SetCurrentLanguage("English(US)");
            LuaUtil.SetLanguageType((int)SystemLanguage.Chinese);
            LuaUtil.LanguageRestart();
            // Deferred to the next frame, outside the Lua call that asked for it.
            Assert.Same(oldUpdate, GSEG.ResUpdateMgr);
            HeadlessPlayer.Run(1f, 0.1f);

            Assert.True(LuaUtil.IsGameRestart());
            Assert.NotSame(oldUpdate, GSEG.ResUpdateMgr);
            Assert.NotSame(oldLua, GSEG.LuaScriptMgr);
            Assert.True(U1G.GSEGameInit.IsGameInitDone());
            Assert.Equal(true, GSEG.LuaScriptMgr.DoString("return U1GameInit.started")[0]);
            Assert.Null(GSEG.LuaScriptMgr.DoString("return U1GameInit.marker")[0]);
            Assert.Equal((int)SystemLanguage.Chinese, LuaUtil.GetLanguageType());
            Assert.Equal("Chinese(PRC)", AkSoundEngine.currentLanguage);     // the voice language follows
        }
    }

    static class StartScene
    {
        public static void Make(string root, RuntimePlatform platform, string streamingAssets)
        {
            // managers another test started on its own folder go first
            if (GSEG.Scheduler != null)
                GSEG.OnGameRestart();
            HeadlessPlayer.Reset();
            Application.platform = platform;
            Application.persistentDataPath = Path.Combine(root, "persistent");
            Application.streamingAssetsPath = streamingAssets;
            Program.MakeScene();
            // U1G.Init runs once per process; a test's fresh scene is looked up again.
            U1SceneObjs.Init();
        }

        public static void End(string root)
        {
            if (GSEG.Scheduler != null)
            {
                U1G.OnGameRestart();
                GSEG.OnGameRestart();
            }
            HeadlessPlayer.Reset();
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }
}
