/*
 * Caches integer shader property IDs in static fields so material calls can skip string lookups.
 * Init must run before any field is read, and OnGameRestart simply runs it again.
 */
using UnityEngine;

public class ShaderConst
{
    /// <summary>
    /// Each ID stays -1 until Init runs, so a -1 means Init has not been called yet.
    /// </summary>
    public static int _MainTex = -1;
    public static int _BumpMap = -1;
    public static int _EmissionMap = -1;
    public static int _InvisibleAlpha = -1;
    public static int _RimLightInten = -1;
    public static int _SpecColor = -1;
    public static int _FlickerColor = -1;
    public static int _Color = -1;
    public static int _SliceGuide = -1;
    public static int _SliceAmount = -1;
    public static int _EmissionColor = -1;
    public static int _FlickerSpeed = -1;
    public static int _ShineIntensity = -1;
    public static int _AmbientColor = -1;
    public static int _ShadowProjDir = -1;
    public static int _ShadowColor = -1;
    /// <summary>
    /// Looks up each name with Shader.PropertyToID, which returns the same ID for the same name
    /// during a run, so repeated calls leave the values unchanged.
    /// </summary>
    public static void Init()
    {
        _MainTex = Shader.PropertyToID("_MainTex");
        _BumpMap = Shader.PropertyToID("_BumpMap");
        _EmissionMap = Shader.PropertyToID("_EmissionMap");
        _InvisibleAlpha = Shader.PropertyToID("_InvisibleAlpha");
        _RimLightInten = Shader.PropertyToID("_RimLightInten");
        _Color = Shader.PropertyToID("_Color");
        _SpecColor = Shader.PropertyToID("_SpecColor");
        _FlickerColor = Shader.PropertyToID("_FlickerColor");
        _SliceGuide = Shader.PropertyToID("_SliceGuide");
        _SliceAmount = Shader.PropertyToID("_SliceAmount");
        _EmissionColor = Shader.PropertyToID("_EmissionColor");
        _FlickerSpeed = Shader.PropertyToID("_FlickerSpeed");
        _ShineIntensity = Shader.PropertyToID("_ShineIntensity");
        _AmbientColor = Shader.PropertyToID("_AmbientColor");
        _ShadowProjDir = Shader.PropertyToID("_ShadowProjDir");
        _ShadowColor = Shader.PropertyToID("_ShadowColor");
    }

    /// <summary>
    /// Rebuilds every ID by rerunning Init; the class holds no other state.
    /// </summary>
    public static void OnGameRestart()
    {
        Init();
    }
}
