/*
 * Warms up the shaders before login (RUOPShaderWarmup), so that their first use does not stall a
 * frame.
 */
using UnityEngine;

public static class ResWarmupMgr
{
    public static void Init()
    {
        Shader.WarmupAllShaders();
    }
}
