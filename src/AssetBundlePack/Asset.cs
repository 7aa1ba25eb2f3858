/*
 * Records an asset path with an optional, manually chosen bundle; CreateAsset leaves the bundle
 * field null.
 */
using System;


namespace AssetBundlePack
{
    [Serializable]
    public class Asset
    {
        public string path;
        public string bundle;
        public string manualBundle;

        public static Asset CreateAsset(string path, string manualBundle = null)
        {
            Asset ret = new Asset();
            ret.path = path;
            ret.manualBundle = manualBundle;
            return ret;
        }
    }
}
