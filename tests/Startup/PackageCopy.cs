using System;
using System.IO;

namespace Game.Tests.Startup
{
    static class PackageCopy
    {
        // A copy of the shipped StreamingAssets under root, for a test to add files to; with a
        // bundle name, one bundle holding the given assets ("path", "asset json" pairs).
        public static string Make(string root, string bundle = null, params string[] assets)
        {
            string pkg = Path.Combine(root, "StreamingAssets");
            string src = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(pkg, Path.GetRelativePath(src, f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            if (bundle != null)
            {
                string ca = Path.Combine(pkg, "CommonAssets");
                string paths = "", json = "";
                for (int i = 0; i < assets.Length; i += 2)
                {
                    paths += (i > 0 ? "," : "") + "{\"path\":\"" + assets[i] + "\",\"bundle\":\"" + bundle + "\"}";
                    json += (i > 0 ? "," : "") + assets[i + 1];
                }
                File.WriteAllText(Path.Combine(ca, "CommonAssets"), "{\"manifest\":{\"" + bundle + "\":[]}}");
                File.WriteAllText(Path.Combine(ca, "AssetBundleExportData.asset"), "{\"version\":1,\"datas\":[" + paths + "]}");
                File.WriteAllText(Path.Combine(ca, bundle), "{\"assets\":[" + json + "]}");
                // the bundles another test loaded from its own folder go first
                if (BGAssetBundleManager.Instance != null)
                    BGAssetBundleManager.OnGameRestart();
            }
            return pkg;
        }
    }
}
