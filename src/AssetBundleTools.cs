/*
 * Finds circular asset bundle dependencies by walking an AssetBundleManifest depth-first, and
 * turns short asset paths into asset database paths. The walk keeps a tree of ABDepInfo nodes
 * whose parent links trace the cycle it finds. The string arrays group path fragments and names as
 * white lists, and bundleRefByCounts maps bundle names to counts.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;
using System.Linq;

public class AssetBundleTools
{
    const string all = "all";
    static string[] DependenceWhiteList = 
    {
        "Assets/RawAsset/UI/Textures/emotion",
    };

    static string[] NotInBundleAssetWhiteList = 
    {
        "Assets/RawAsset/FX/",
        "Assets/Resources/Fonts/",
        ".cs",
        ".shader",
    };

    static string[] atlasCheckWhiteList =
    {
        "UINeedDel",
        "RoomList",
        "Loading2",
    };

    static Dictionary<string, int> bundleRefByCounts = new Dictionary<string, int>();

    #region 检查静态资源与AB包资源冲突
    static void CheckSingleBundleDependenciesConflict(string assetBundle, LuaTable conflictBundles)
    {

    }

    static void CheckResourceDependence(string assetBundle)
    {

    }

    public static void CheckAssetBundleDependenciesConflict(LuaTable conflicts)
    {

    }

    static void OutputResourceDependenceResult()
    {

    }
    #endregion

    #region 循环依赖检查
    /// <summary>
    /// parent leads back to the start bundle, and children holds only the branches still being
    /// searched.
    /// </summary>
    private class ABDepInfo
    {
        public ABDepInfo parent;
        public List<ABDepInfo> children;
        public string bundle = string.Empty;
    }

    // bundle始终是isRingDepBundle.bundle的子节点, 返回调用栈
    static ABDepInfo IsBundleRingDependence(string bundle, AssetBundleManifest manifest, ref ABDepInfo parent)
    {
        // The caller passes the node for bundle as parent. Example: A depends on B and B on A. B
        // is added under root A, then A is added under B, the ancestor walk meets root A, and the
        // returned node's parent chain reads A, B, A.
        string[] bundles = manifest.GetDirectDependencies(bundle);
        foreach (var value in bundles)
        {
            // A bundle that lists itself is skipped, not reported as a cycle.
            if (value == bundle)
                continue;
            if (parent.children == null)
                parent.children = new List<ABDepInfo>();
            var info = new ABDepInfo();
            info.parent = parent;
            info.bundle = value;
            parent.children.Add(info);
            
            for (ABDepInfo tmp = parent; tmp != null; tmp = tmp.parent)
            {
                if (tmp.bundle == value)
                {
                    // 找到了循环依赖
                    return info;
                }
            }
            var retInfo = IsBundleRingDependence(value, manifest, ref info);
            if (retInfo != null)
            {
                return retInfo;
            }
            // Branches without a cycle are pruned, so a found cycle leaves only its path in the
            // tree.
            parent.children.Remove(info);
        }
        return null;
    }

    static void CheckBundleRingDependence()
    {

    }
    #endregion

    #region 检查Atlas和BundleName是否相同(但Atlas最好首字母大写)
    static void CheckAtlasAndBundleConflict()
    {

    }
    #endregion

    #region 资料引用状况查看
    public static void GetRefrencedAssetBetweenBundle(string bundleNameA, string bundleNameB)
    {
    }

    public static void GetRelateBundles(string bundleName)
    {

    }

    public static void GetTopBundleInRefTree()
    {
    }

    // 获取资产在数据库的有效路径
    static string GetAssetDataBaseValidPath(string path)
    {
        // This uses Contains, not StartsWith, so Assets/ anywhere in the path keeps it as is;
        // otherwise the strip prefix is added. A path with no extension then gets .prefab, so
        // ui/login becomes the prefix plus ui/login.prefab.
        if (!path.Contains("Assets/"))
        {
            path = AssetBundlePack.Defines.AssetPackInfoStripPath + path;
        }
        if (Path.GetExtension(path) == string.Empty)
        {
            path = path + ".prefab";
        }
        return path;
    }
    #endregion
}
