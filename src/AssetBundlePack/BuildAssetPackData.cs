/*
 * Path-to-bundle pairs plus a version, saved through ExportData's JSON methods; Add appends
 * without checking for duplicates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace AssetBundlePack
{
    [Serializable]
    public class AssetPackData : ExportData
    {
        public string path;
        public string bundle;
    }

    [Serializable]
    public class BuildExportData : ExportData
    {
        public int version;
        public List<AssetPackData> datas = new List<AssetPackData>();

        public void Add(AssetPackData data)
        {
            datas.Add(data);
        }

    }
}
