/*
 * Holds a serialized lightmap index and offset-scale for each renderer, plus the far and near
 * lightmap textures and the lightmap mode.
 */
using UnityEngine;



/// <summary>
/// Lightmap data wrapper for prefabs(used when generating map pc lightmap data) 
/// </summary>
[ExecuteInEditMode]
public class PrefabLightmapData : GSEMonoBehaviour
{
    const bool ENABLE_PREFAB_LM = false;
    [System.Serializable]
    public struct RendererInfo
    {
        public Renderer renderer;
        public Terrain terrain;
        public int lightmapIndex;
        public Vector4 lightmapOffsetScale;
    }
    public RendererInfo[] m_RendererInfo;
    public Texture2D[] m_LightmapFars;
    public Texture2D[] m_LightmapNears;

    public LightmapsMode m_LightMapMode;

    private void Awake()
    {
    }

    private static void ApplyRendererInfo(RendererInfo[] infos, int lightmapOffsetIndex)
    {
    }
}
