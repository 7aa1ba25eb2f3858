/*
 * Holds global shader state in static fields and pushes it to all shaders: quality LOD, indirect
 * lightmap intensity, point light and snow settings. Init runs from Awake in both play and edit
 * mode. It finds the main directional light and records its baked mixed lighting mode, which later
 * decides whether SetLightmaps builds an indirect texture array, a shadow mask array, or both. The
 * lightmap arrays are rebuilt only after NeedUpdateLightmap marks them dirty.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PriroTia
{
    [ExecuteInEditMode]
    public class GSShaderGlobalMgr : MonoBehaviour
    {
        /// <summary>
        /// Static and shared by every instance; Init only searches for a light while this is still
        /// null.
        /// </summary>
        public static Light mainLight;

        public GSShaderQualityLevel shaderQuality;

        static MixedLightingMode mixedLightingMode;

        static Texture2DArray lightmapArray;

        static Texture2DArray shadowMaskArray;

        /// <summary>
        /// Stays true when SetLightmaps finds no scene lightmaps, so a later call retries the
        /// rebuild.
        /// </summary>
        static bool isLightmapDirty = false;

        static float indirectInstensity;

        public static Vector3 globalPointLight;

        public static Color globalPointLightColor;

        /// <summary>
        /// Maps each level to a global shader LOD ceiling, from Ultimate at 600 down to Low at 300;
        /// any other value leaves the current ceiling as it is.
        /// </summary>
        public static void UpdateQuality(GSShaderQualityLevel quality)
        {
            switch (quality)
            {
                case GSShaderQualityLevel.Ultimate:
                    Shader.globalMaximumLOD = 600;
                    break;
                case GSShaderQualityLevel.High:
                    Shader.globalMaximumLOD = 500;
                    break;
                case GSShaderQualityLevel.Medium:
                    Shader.globalMaximumLOD = 400;
                    break;
                case GSShaderQualityLevel.Low:
                    Shader.globalMaximumLOD = 300;
                    break;
            }
        }

        public void Awake()
        {
            Init();
        }

        public static void Init()
        {
            GSShaderID.Init();

            if (mainLight == null)
            {
                // Takes the first light returned by Light.GetLights for directional lights on
                // layer 0.
                var lights = Light.GetLights(LightType.Directional, 0);

                if (lights.Length > 0)
                {
                    mainLight = lights[0];

                }
            }

            if (mainLight != null)
            {
                //Init Indirect Light type
                mixedLightingMode = mainLight.bakingOutput.mixedLightingMode;
            }

            // Every Init resets the intensity to 1, undoing earlier SetIndirectLightmapIntensity
            // calls.
            indirectInstensity = 1.0f;
            Shader.SetGlobalFloat(GSShaderID._GSIndirectIntensity, indirectInstensity);
        }

        public static void EnableGlobalPointLight(bool enable)
        {
            if (enable)
            {
                Shader.EnableKeyword("_GS_POINT_LIGHT");
            }
            else
            {
                Shader.DisableKeyword("_GS_POINT_LIGHT");
            }
        }

        public static void SetGlobalPointLight(Vector4 position, Color color)
        {
            Shader.SetGlobalVector(GSShaderID._GSPointLightPos, position);
            Shader.SetGlobalColor(GSShaderID._GSPointLightColor, color);
        }

        public static void SetIndirectLightmapIntensity(float intensity)
        {
            // Clamped to 0..1; for example, 1.5 is stored and sent as 1.
            indirectInstensity = Mathf.Clamp01(intensity);
            Shader.SetGlobalFloat(GSShaderID._GSIndirectIntensity, indirectInstensity);
        }

        public static float GetIndirectLightmapIntensity()
        {
            return indirectInstensity;
        }

        static bool IsSupportShadowMask()
        {
            return mixedLightingMode == MixedLightingMode.Shadowmask;
        }

        /// <summary>
        /// Shadowmask mode also counts here, so in that mode both the indirect array and the shadow
        /// mask array are built.
        /// </summary>
        static bool IsSupportInDirect()
        {
            return mixedLightingMode == MixedLightingMode.IndirectOnly
                || mixedLightingMode == MixedLightingMode.Shadowmask;
        }

        /// <summary>
        /// Copies equally sized textures of one format into a new array, one element per texture,
        /// with mips enabled when the first texture has more than one. Returns null for an empty
        /// input or for any size or format mismatch, and ends the profiler sample on the mismatch
        /// exit as well.
        /// </summary>
        static Texture2DArray CombineTextureArray(Texture2D[] textures, string name)
        {
            if (textures.Length == 0)
            {
                return null;
            }

            PriroTiaUtil.ProfileBegin("CombineTextureArray");

            int width = textures[0].width;
            int height = textures[0].height;
            TextureFormat format = textures[0].format;
            int mipCnt = textures[0].mipmapCount;

            //Check all textures are same size and format
            for (int i = 1; i < textures.Length; i++)
            {
                Texture2D tex = textures[i];

                if (tex.width != width || tex.height != height || format != tex.format)
                {
                    PriroTiaUtil.LogImpt("combine texture array, size and format must same! ");
                    PriroTiaUtil.ProfileEnd();
                    return null;
                }
            }


            Texture2DArray textureArray = new Texture2DArray(width, height, textures.Length, format, mipCnt > 1);

            textureArray.name = name;

            for (int i = 0; i < textures.Length; ++i)
            {
                // Copies element 0 of each source, with all its mip levels, into slice i.
                Graphics.CopyTexture(textures[i], 0, textureArray, i);
            }


            PriroTiaUtil.ProfileEnd();

            return textureArray;
        }

        public static Texture2DArray GetIndirectLightArray()
        {
            return lightmapArray;
        }

        public static Texture2DArray GetShadowMaskArray()
        {
            return shadowMaskArray;
        }

        /// <summary>
        /// Sets the dirty flag and rebuilds right away.
        /// </summary>
        public static void NeedUpdateLightmap()
        {
            isLightmapDirty = true;
            SetLightmaps();
        }

        /// <summary>
        /// Rebuilds only when the flag is dirty and the scene has lightmaps, and each rebuild
        /// destroys the previous array before creating the new one. Entries with a missing texture
        /// are left out, so slice indices can differ from lightmap indices when some textures are
        /// missing.
        /// </summary>
        public static void SetLightmaps()
        {
            PriroTiaUtil.ProfileBegin("SetLightmaps");

            if (LightmapSettings.lightmaps.Length > 0 && isLightmapDirty)
            {
                LightmapData[] lightmaps = LightmapSettings.lightmaps;

                if (IsSupportInDirect())
                {
                    List<Texture2D> indirectArray = new List<Texture2D>();
                    for (int i = 0; i < lightmaps.Length; i++)
                    {
                        if (lightmaps[i].lightmapColor != null)
                        {
                            indirectArray.Add(lightmaps[i].lightmapColor);
                        }
                    }

                    if (lightmapArray != null)
                    {
                        GameObject.Destroy(lightmapArray);
                    }
                    lightmapArray = CombineTextureArray(indirectArray.ToArray(), "IndirectTextureArray");
                }

                if (IsSupportShadowMask())
                {
                    List<Texture2D> shadowmaskArray = new List<Texture2D>();

                    for (int i = 0; i < lightmaps.Length; i++)
                    {
                        if (lightmaps[i].shadowMask != null)
                        {
                            shadowmaskArray.Add(lightmaps[i].shadowMask);
                        }
                    }

                    if (shadowMaskArray != null)
                    {
                        GameObject.Destroy(shadowMaskArray);
                        shadowMaskArray = null;
                    }

                    if (shadowMaskArray == null)
                    {
                        shadowMaskArray = CombineTextureArray(shadowmaskArray.ToArray(), "ShadowMaskTextureArray");
                    }
                }

                isLightmapDirty = false;
            }

            PriroTiaUtil.ProfileEnd();
        }

        public static void EnableEnvSnowMap(bool enable)
        {
            // Both snow keywords are always switched together.
            if (enable)
            {
                Shader.EnableKeyword("_GS_ENV_SNOW");
                Shader.EnableKeyword("_GS_ENV_SNOW_LITE");
            }
            else
            {
                Shader.DisableKeyword("_GS_ENV_SNOW");
                Shader.DisableKeyword("_GS_ENV_SNOW_LITE");
            }
        }

        /// <summary>
        /// Sets the values only; EnableEnvSnowMap decides whether shaders use them.
        /// </summary>
        public static void SetSnowMap(Texture2D texture, Texture2D normal, Vector4 param, Color color)
        {
            Shader.SetGlobalTexture(GSShaderID._GSSnowMap, texture);
            Shader.SetGlobalTexture(GSShaderID._GSSnowNormalMap, normal);
            Shader.SetGlobalVector(GSShaderID._GSSnowMapParam, param);
            Shader.SetGlobalColor(GSShaderID._GSSnowColor, color);
        }
    }
}
