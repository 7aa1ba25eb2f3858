/*
 * Warms up before login (RUOPShaderWarmup), once the patch folder is in the search path: the bundle
 * manifest and the path map are read again, so a patched manifest is the one used, and the shaders are
 * warmed so that their first use does not stall a frame.
 */
using UnityEngine;

public static class ResWarmupMgr
{
    public static void Init()
    {
        BGAssetBundleManager.OnGameRestart();
        BGAssetBundleManager.Instance.Init();
        Shader.WarmupAllShaders();
    }
}
