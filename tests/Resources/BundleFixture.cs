using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ResourcesTests
{
    // Writes bundle files in the stand-in's plain format under a StreamingAssets folder and starts
    // the bundle manager and the pool on them, as GSEG.Init does.
    static class BundleFixture
    {
        // One folder for the run: GSEG.Init makes the file system search StreamingAssets once.
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "restest_" + Guid.NewGuid().ToString("N"));

        static readonly List<string> manifest = new List<string>();
        static readonly List<string> paths = new List<string>();

        static string Dir { get { return Path.Combine(Root, "CommonAssets"); } }

        public static void Start()
        {
            HeadlessPlayer.Reset();
            Directory.CreateDirectory(Dir);
            manifest.Clear();
            paths.Clear();
            manifest.Add("\"tex\":[]");
            manifest.Add("\"fx_pfb\":[\"tex\"]");
            paths.Add("{\"path\":\"Scenes/s1.unity\",\"bundle\":\"scene_s1\"}");
            AddBundle("tex", "Prefab/FX/note", "{\"name\":\"note\",\"type\":\"TextAsset\",\"text\":\"hi\"}", false);
            AddBundle("fx_pfb", "Prefab/FX/boom", "{\"name\":\"boom\",\"path\":\"Assets/RawAsset/Prefab/FX/boom.prefab\",\"type\":\"GameObject\"," +
                "\"children\":[{\"name\":\"spark\",\"position\":{\"x\":0,\"y\":1,\"z\":0}}]}", false);
            if (GSEG.GSEFileSystem == null || Application.streamingAssetsPath != Root)
            {
                // other tests may have started the game's managers on their own folder
                if (GSEG.Scheduler != null)
                    GSEG.OnGameRestart();
                Application.streamingAssetsPath = Root;
                File.Copy(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "gse_conf"), Path.Combine(Root, "gse_conf"), true);
                GSEG.Init();
            }
            Restart();
        }

        // A bundle of one asset at path; a new bundle name also goes into the manifest.
        public static void AddBundle(string bundle, string path, string assetJson, bool restart = true)
        {
            File.WriteAllText(Path.Combine(Dir, bundle), "{\"assets\":[" + assetJson + "]}");
            if (!manifest.Exists(m => m.StartsWith("\"" + bundle + "\"")))
                manifest.Add("\"" + bundle + "\":[]");
            paths.Add("{\"path\":\"" + path + "\",\"bundle\":\"" + bundle + "\"}");
            File.WriteAllText(Path.Combine(Dir, "CommonAssets"), "{\"manifest\":{" + string.Join(",", manifest) + "}}");
            File.WriteAllText(Path.Combine(Dir, "AssetBundleExportData.asset"), "{\"version\":1,\"datas\":[" + string.Join(",", paths) + "]}");
            if (restart)
                Restart();
        }

        // fresh managers over the files, as after a game restart
        static void Restart()
        {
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
