/*
 * Maps asset paths and scene names to asset bundle names, using a table read from a build export
 * data file. Init fills a path-to-bundle dictionary and, from entries ending in ".unity", a
 * scene-name-to-bundle dictionary, then sets the flag that the bundle-name lookups check. Lookups
 * try the key as given first, then retry with the normalized form from GetValidAssetPath. Release
 * clears both tables and the flag, so lookups return null until Init runs again.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

namespace AssetBundlePack
{
    public class AssetBundleResourceLoader
    {
        /// <summary>
        /// Static, so it is shared by every loader instance and holds the version from the last
        /// file read.
        /// </summary>
        public static int dataVersion = 0; //读取的路径对照表版本号
        private Dictionary<string, string> pathHashDatas;
        private Dictionary<string, string> sceneHashDatas;
        private Dictionary<string, PrefabMaterialInfo> materialInfos;
        private bool simulateMode = false;
        private bool inited;

        public AssetBundleResourceLoader()
        {
            pathHashDatas = new Dictionary<string, string>();
            sceneHashDatas = new Dictionary<string, string>();
        }

        public void Init()
        {
            // Must run before the bundle-name lookups, which return null while inited is false.
            ReadPackExportDataFromFile(Defines.AssetBundleGamingExportDataPath);
            inited = true;
        }
        /// <summary>
        /// 剔除带上的Asset/前缀啦  还有后面带上的.prefab后缀也要剔除
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetValidAssetPath(string path)
        {
            // Everything up to and including the strip marker is cut off, so a prefix before the
            // marker is dropped too.
            int index = path.IndexOf(Defines.AssetPackInfoStripPath);
            if (index != -1)
            {
                path = path.Substring(index + Defines.AssetPackInfoStripPath.Length);
            }
            if (Path.GetExtension(path) == ".prefab")
            {
                // Seven is the length of ".prefab", so for example "Res/Hero.prefab" becomes
                // "Res/Hero".
                path = path.Substring(0, path.Length - 7);  //路径开头的Asset和结尾的.prefab都去掉
            }
            return path;
        }

        /// <summary>
        /// Unlike the bundle-name lookups, this does not check inited; before Init the table is
        /// empty, so it returns false.
        /// </summary>
        public bool IsAssetExist(string asset)
        {
            if (pathHashDatas.ContainsKey(asset))
            {
                return true;
            }
            asset = GetValidAssetPath(asset);
            return pathHashDatas.ContainsKey(asset);
        }

        public string GetAssetBundleNameWithSceneName(string sceneName)
        {
            if (!inited)
            {
                GSELogBase.LogErr("GetAssetBundleNameWithSceneName inited == false ");
                return null;
            }
            if (string.IsNullOrEmpty(sceneName))
            {
                GSELogBase.LogErr("GetAssetBundleNameWithSceneName sceneName IsNullOrEmpty");
                return null;
            }
            string assetBundle = null;
            // Keys are bare scene names with no folder or extension, so "Main" matches a scene
            // stored as "Assets/Scenes/Main.unity".
            if (sceneHashDatas.TryGetValue(sceneName, out assetBundle))
            {
                GSELog.LogImpt("GetAssetBundleNameWithSceneName assetBundle = " + assetBundle);
                return assetBundle;
            }
            else
            {
                GSELogBase.LogErr("Can't find bundle contains scene " + sceneName);
                return null;
            }
        }

        public string GetAssetBundleNameFromAssetPath(string assetPath)
        {
            if (!inited)
            {
                return null;
            }
            if (string.IsNullOrEmpty(assetPath))
            {
                return null;
            }
            string assetBundle = null;
            if (pathHashDatas.TryGetValue(assetPath, out assetBundle))
            {
                return assetBundle;
            }
            else
            {
                // Retries with the stripped form, so callers may pass either the full path or the
                // stored short key.
                assetPath = GetValidAssetPath(assetPath);
                if (pathHashDatas.TryGetValue(assetPath, out assetBundle))
                {
                    return assetBundle;
                }
                else
                {
                    GSELogBase.LogErr("GetAssetBundleNameFromAssetPath " + assetPath + " return null;");
                    return null;
                }
            }
        }

        public void ReadPackExportDataFromFile(string exportFile)
        {
            BuildExportData readExportData = ExportData.ImportFromFile<BuildExportData>(exportFile);
            if (readExportData != null)
            {
                dataVersion = readExportData.version;

                for (int i = 0; i < readExportData.datas.Count; i++)
                {
                    // Interning lets the many entries that share a bundle name point to one string
                    // instance.
                    string path = string.Intern(readExportData.datas[i].path);
                    string bundle = string.Intern(readExportData.datas[i].bundle);
                    // When a path appears twice, the first bundle read is kept and later ones are
                    // ignored silently.
                    if (!pathHashDatas.ContainsKey(path))
                    {
                        pathHashDatas.Add(path, bundle);
                    }

                    if (path.EndsWith(".unity"))
                    {
                        string name = string.Intern(Path.GetFileName(path));
                        // Cuts at the extension, so "Main.unity" gives index 4 and yields "Main".
                        name = name.Substring(0, name.IndexOf(Path.GetExtension(name)));
                        // Scene names must be unique across bundles; on a clash the first bundle
                        // is kept and the clash is logged.
                        if (sceneHashDatas.ContainsKey(name))
                        {
                            GSELogBase.LogErr("scene name same " + name + " in " + readExportData.datas[i].bundle + " and " + sceneHashDatas[name]);
                        }
                        else
                        {
                            sceneHashDatas.Add(name, bundle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the whole table, so the cost grows with the number of assets, not with the size of
        /// the bundle.
        /// </summary>
        public string[] GetAllAssetPathInBundle(string bundle)
        {
            List<string> list = new List<string>();
            foreach (KeyValuePair<string, string> kv in pathHashDatas)
            {
                if (kv.Value == bundle)
                {
                    string path = kv.Key;
                    // Stored keys that lack "Assets/" get the strip marker put back in front, so
                    // callers receive project-style paths.
                    if (!path.Contains("Assets/"))
                    {
                        path = Defines.AssetPackInfoStripPath + path;
                    }
                    list.Add(path);
                }
            }
            return list.ToArray();
        }

        public void Release()
        {
            // Clearing the flag makes the scene and path lookups return null until Init reloads
            // the tables.
            inited = false;
            pathHashDatas.Clear();
            sceneHashDatas.Clear();
        }

        public List<string> GetAllAssetPath()
        {
            List<string> pathList = new List<string>();
            foreach (KeyValuePair<string, string> kv in pathHashDatas)
            {
                pathList.Add(kv.Key);
            }
            return pathList;
        }
    }
}
