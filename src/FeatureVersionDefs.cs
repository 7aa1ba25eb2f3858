/*
 * Registers a fixed set of feature names with GSEFeatureVersion, each set to 1, when Init is
 * called.
 */
using UnityEngine;

public class FeatureVersionDefs {
    public static void Init()
    {
        GSEFeatureVersion.Set("test", 1);

        GSEFeatureVersion.Set("GSEImageLoad", 1);
        GSEFeatureVersion.Set("lowmemchk", 1);
        GSEFeatureVersion.Set("respool", 1);
        GSEFeatureVersion.Set("ostimemark", 1);
        GSEFeatureVersion.Set("stripUIPrefab", 1);
        GSEFeatureVersion.Set("asyncLoadEfx", 1);
        GSEFeatureVersion.Set("camereManage", 1);
    }
}
