using System;
using System.IO;
using UnityEngine;

namespace ResourcesTests
{
    // Writes bundle files in the stand-in's plain format under a fresh StreamingAssets folder and
    // starts the bundle manager and the pool on them, as GSEG.Init does.
    static class BundleFixture
    {
        public static string Root;

        public static void Start()
        {
            HeadlessPlayer.Reset();
            Root = Path.Combine(Path.GetTempPath(), "restest_" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(Root, "CommonAssets");
            Directory.CreateDirectory(dir);
            Application.streamingAssetsPath = Root;
            File.WriteAllText(Path.Combine(dir, "CommonAssets"), "{\"manifest\":{\"fx_pfb\":[\"tex\"],\"tex\":[]}}");
            File.WriteAllText(Path.Combine(dir, "fx_pfb"),
                "{\"assets\":[{\"name\":\"boom\",\"path\":\"Assets/RawAsset/Prefab/FX/boom.prefab\",\"type\":\"GameObject\"," +
                "\"children\":[{\"name\":\"spark\",\"position\":{\"x\":0,\"y\":1,\"z\":0}}]}]}");
            File.WriteAllText(Path.Combine(dir, "tex"), "{\"assets\":[{\"name\":\"note\",\"type\":\"TextAsset\",\"text\":\"hi\"}]}");
            File.WriteAllText(Path.Combine(dir, "AssetBundleExportData.asset"),
                "{\"version\":1,\"datas\":[{\"path\":\"Prefab/FX/boom\",\"bundle\":\"fx_pfb\"},{\"path\":\"Prefab/FX/note\",\"bundle\":\"tex\"},{\"path\":\"Scenes/s1.unity\",\"bundle\":\"scene_s1\"}]}");
            new BGAssetBundleManager();
            BGAssetBundleManager.OnGameRestart();
            new BGObjectPoolManager();
        }

        // One player frame with the managers ticked as GSEG.UpdateAll ticks them.
        public static void Frame()
        {
            BGAssetBundleManager.Instance.Update();
            BGObjectPoolManager.Instance.Update();
            HeadlessPlayer.Tick(0.1f);
        }
    }
}
