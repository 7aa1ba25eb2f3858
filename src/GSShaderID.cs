/*
 * Caches the integer IDs of the shader properties used by the lightmap, indirect light, point
 * light and snow code, so callers can skip string lookups. Init must run before the fields are
 * read. Until then every field holds 0. Repeat calls return at once.
 */
using UnityEngine;

public class GSShaderID 
{
    public static void Init()
    {
        // The guard makes Init idempotent, so several systems can call it at startup.
        if (inited)
        {
            return;
        }
        _Lightmap = Shader.PropertyToID("_Lightmap");
        _GSIndirectIntensity = Shader.PropertyToID("_GSIndirectIntensity");
        _GSLightmapIndirectArray = Shader.PropertyToID("_GSLightmapIndirectArray");
        _GSLightmapShadowmaskArray = Shader.PropertyToID("_GSLightmapShadowmaskArray");
        _GSIndirectLightmap = Shader.PropertyToID("_GSIndirectLightmap");
        _GSIndirrectLigmapST = Shader.PropertyToID("_GSIndirrectLigmapST");
        _GSLightmapUVs = Shader.PropertyToID("_GSLightmapUVs");
        _GSLightmapIndexs = Shader.PropertyToID("_GSLightmapIndexs");
        _GSColors = Shader.PropertyToID("_GSColors");
        _GSPointLightPos = Shader.PropertyToID("_GSPointLightPos");
        _GSPointLightColor = Shader.PropertyToID("_GSPointLightColor");
        _GSSnowMap = Shader.PropertyToID("_GSSnowMap");
        _GSSnowNormalMap = Shader.PropertyToID("_GSSnowNormalMap");
        _GSSnowMapParam = Shader.PropertyToID("_GSSnowMapParam");
        _GSSnowColor = Shader.PropertyToID("_GSSnowColor");
        inited = true;
    }
    /// <summary>
    /// Shared by all callers through static state; it is set only after every ID has been assigned.
    /// </summary>
    private static bool inited = false;
    public static int _Lightmap;
    public static int _GSIndirectIntensity;
    public static int _GSLightmapIndirectArray;
    public static int _GSLightmapShadowmaskArray;
    public static int _GSIndirectLightmap;
    public static int _GSIndirrectLigmapST;
    public static int _GSLightmapUVs;
    public static int _GSLightmapIndexs;
    public static int _GSColors;
    public static int _GSPointLightPos;
    public static int _GSPointLightColor;
    public static int _GSSnowMap;
    public static int _GSSnowNormalMap;
    public static int _GSSnowMapParam;
    public static int _GSSnowColor;
}
