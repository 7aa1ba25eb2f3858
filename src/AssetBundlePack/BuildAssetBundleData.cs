/*
 * One bundle build rule, saved as JSON through ExportData. The deleted, up and down flags are
 * NonSerialized, so they never reach the file and read as false after loading or after Clone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundlePack
{
    [Serializable]
    public class BuildAssetBundleData : ExportData
    {
        public string rootPath = string.Empty;
        public List<string> filter = new List<string>();
        public List<string> excepts = new List<string>();
        public bool skip = false;
        public bool explicitDeps = false;
        public int group = 0;
        public string bundle = string.Empty;
        public List<Asset> assetDatas = new List<Asset>();

        public bool stripping = false;

        [NonSerialized]
        public bool deleted = false; 
        [NonSerialized]
        public bool up = false;
        [NonSerialized]
        public bool down = false;
    }
}
