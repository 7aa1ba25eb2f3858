/*
 * Caches integer IDs for shader property names so material and shader calls can skip string
 * lookups. A given name maps to the same ID for the whole run. The static constructor calls Init
 * before any field is first read. Init can be called again, since it only reassigns the same IDs.
 */
using GPUSkinning;
using UnityEngine;

public static class GSShaderConst
{
    /// <summary>
    /// The -1 start values are replaced by the static constructor before outside code can read
    /// them.
    /// </summary>
    public static int shaderPropID_MatricesTex = -1;
    public static int shaderPropID_GPUSkin_Tigger = -1;

    public static int shaderPropID_isPlay;
    public static int shaderPropID_AnimLength;
    public static int shaderPropID_AnimFPS;
    public static int shaderPropID_bLoop;
    public static int shaderPropID_frameIndex;
    public static int shaderPropID_StartTime;
    public static int shaderPropID_TerrainTex;
    public static int shaderPropID_TerrainSize;
    public static int shaderPropID_TerrainPos;
    public static int shaderPropID_MatricesTexFrameTexels;
    public static int shaderPropID_MatricesTexOffsetTexels;
    public static int shaderPropID_Speed;

    static GSShaderConst()
    {
        Init();
    }

    public static void Init()
    {
        shaderPropID_MatricesTex = Shader.PropertyToID("_MatricesTex");
        shaderPropID_GPUSkin_Tigger = Shader.PropertyToID("_GPUSkin_Tigger");

        shaderPropID_isPlay = Shader.PropertyToID("_isPlay");
        shaderPropID_MatricesTex = Shader.PropertyToID("_MatricesTex");
        shaderPropID_AnimLength = Shader.PropertyToID("_AnimLength");
        shaderPropID_AnimFPS = Shader.PropertyToID("_AnimFPS");
        shaderPropID_bLoop = Shader.PropertyToID("_bLoop");
        shaderPropID_frameIndex = Shader.PropertyToID("_frameIndex");
        shaderPropID_StartTime = Shader.PropertyToID("_StartTime");
        shaderPropID_TerrainTex = Shader.PropertyToID("_TerrainTex");
        shaderPropID_TerrainSize = Shader.PropertyToID("_TerrainSize");
        shaderPropID_TerrainPos = Shader.PropertyToID("_TerrainPos");
        shaderPropID_MatricesTexFrameTexels = Shader.PropertyToID("_MatricesTexFrameTexels");
        shaderPropID_MatricesTexOffsetTexels = Shader.PropertyToID("_MatricesTexOffsetTexels");
        // Property names are case-sensitive, so this lowercase name must match the shader's
        // property exactly.
        shaderPropID_Speed = Shader.PropertyToID("_speed");
    }
}
