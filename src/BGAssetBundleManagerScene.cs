/*
 * Loads a scene additively from an asset bundle. An empty bundle name or simulate mode ends the
 * call; otherwise the bundle loads, depby is recorded as its user, and each scene path whose bare
 * file name equals sceneName is handed to LuaUtil.
 */
using UnityEngine;

// LoadScene stands apart because it needs LuaUtil, which the rest of the bundle manager does not.
public partial class BGAssetBundleManager
{
    public void LoadScene(string sceneName, string bundleName, int quality, string depby)
    {
        if (IsBundleNameEmpty(bundleName))
        {
            return;
        }
        if (simulateMode)
        {
            return;
        }
        AssetBundle bundle = LoadAssetBundle(bundleName, false);
        if (bundle != null)
        {
            AddDependence(bundleName, depby);
            string[] scenes = bundle.GetAllScenePaths();
            for (int i = 0; i < scenes.Length; i++)
            {
                string name = GSEFileSystem.GetFileName(scenes[i]);
                // Keeps the text before the last dot, e.g. a file name Battle.unity becomes
                // Battle.
                string pureName = name.Substring(0, name.LastIndexOf("."));
                if (pureName == sceneName)
                {
                    LuaUtil.SceneLoadAddictive(sceneName, quality);
                }
            }
        }
    }
}
