using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests.Startup
{
    // The device benchmark as Lua asks for it: the DevicePerformTest prefab's PerformCom measures
    // the CPU and a scene of units, then hands the score to Lua's U1GameInit.AutoSetQuality; Lua's
    // choice of quality goes to the engine and the saved settings.
    [Collection("player")]
    public class QualityTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1perf_" + Guid.NewGuid().ToString("N"));

        public QualityTests()
        {
            string pkg = PackageCopy.Make(mRoot, "perf", "Prefab/UIPrefab/UIGraphicTest/DevicePerformTest",
                "{\"name\":\"DevicePerformTest\",\"type\":\"GameObject\",\"components\":[{\"type\":\"PerformCom\"}]}");
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, pkg);
        }

        public void Dispose()
        {
            PlayerPrefs.DeleteKey("Game_GraphicsQuality");
            QualitySettings.SetQualityLevel(0, false);
            StartScene.End(mRoot);
        }

        [Fact]
        public void BenchmarkScoreReachesLuaAndQualityIsApplied()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
            var cam = new GameObject("mainCamera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();

            GSEG.LuaScriptMgr.DoString("LuaUtil.AutoSetDisplayQuality()");
            Assert.Null(GSEG.LuaScriptMgr.DoString("return U1GameInit.deviceScore")[0]);
            HeadlessPlayer.Run(1.5f, 0.1f);

            object[] score = GSEG.LuaScriptMgr.DoString("local s = U1GameInit.deviceScore return s.CPUScore, s.GPUScore, s.MemorySize");
            Assert.True(Convert.ToDouble(score[0]) >= 0);
            // no unit model in the bundles: the scene test scores 0
            Assert.Equal(0.0, Convert.ToDouble(score[1]));
            Assert.Equal((double)GSEPlatform.GetSystemMemoryMB(), Convert.ToDouble(score[2]));
            Assert.Null(cam.GetComponent<HideCameraRenderCom>());

            GSEG.LuaScriptMgr.DoString("LuaUtil.SetQualityLevel(7)");
            Assert.Equal(4, QualitySettings.GetQualityLevel());
            Assert.Equal(4, PlayerPrefs.GetInt("Game_GraphicsQuality", -1));
        }
    }
}
