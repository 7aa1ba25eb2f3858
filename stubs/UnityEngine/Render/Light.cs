// Headless stand-in for the Unity engine: Light and the scene's lighting settings (lightmaps, fog), kept as set.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum MixedLightingMode { IndirectOnly = 0, Shadowmask = 2, Subtractive = 1 }
    public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1 }

    /// <summary>
    /// Holds only the mixed lighting mode, unlike Unity's LightBakingOutput, which also carries
    /// isBaked, the lightmap bake type, the occlusion mask channel and the probe occlusion light
    /// index.
    /// </summary>
    public struct LightBakingOutput
    {
        public MixedLightingMode mixedLightingMode;
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public int cullingMask { get; set; } = -1;
        public LightBakingOutput bakingOutput { get; set; }

        /// <summary>The active lights of the type that light the layer (their culling mask holds it).</summary>
        public static Light[] GetLights(LightType type, int layer)
        {
            var l = new List<Light>();
            foreach (Light x in FindObjectsOfType(typeof(Light))) if (x.type == type && (x.cullingMask & (1 << layer)) != 0) l.Add(x);
            return l.ToArray();
        }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
        public Texture2D shadowMask { get; set; }
    }

    public sealed class LightmapSettings : Object
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
        public static LightmapsMode lightmapsMode { get; set; } = LightmapsMode.CombinedDirectional;
    }

    public sealed class RenderSettings : Object
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Texture customReflection { get; set; }
        public static DefaultReflectionMode defaultReflectionMode { get; set; }
    }
}
