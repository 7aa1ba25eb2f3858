/*
 * Converts skinning matrix textures for devices without half-float texture support and caches the
 * converted copies. TestTextureFormat switches the shared target format to RGBAFloat when RGBAHalf
 * is unsupported. It returns false only if RGBAFloat is unsupported as well. It must run before
 * CheckTextureFormat, which otherwise still sees RGBAHalf and returns at once. CheckTextureFormat
 * copies a renderer's _MatricesTex into a point-filtered texture of the target format once per
 * key, then reuses that copy. ClearCache empties both dictionaries.
 */
using GPUSkinning;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GPUSkinning_GlobalMgr
{
    private const TextureFormat soupportTextureFormat = TextureFormat.RGBAHalf;

    public static bool TestTextureFormat()
    {
        if (!SystemInfo.SupportsTextureFormat(soupportTextureFormat))
        {
            targetFormat = TextureFormat.RGBAFloat;
        }
        if (!SystemInfo.SupportsTextureFormat(TextureFormat.RGBAFloat))
        {
            return false;
        }
        return true;
    }

    public static void CheckTextureFormat(MeshRenderer sourcMesh)
    {
        if (targetFormat == soupportTextureFormat) return;

        // The renderer's object must have a parent, because the parent's name is the cache key;
        // all renderers under parents with the same name share one converted texture.
        string path = sourcMesh.gameObject.transform.parent.name;
        if (!gsTexKeyValue.ContainsKey(path))
        {
            Texture2D srcTd = sourcMesh.material.GetTexture(GSShaderConst.shaderPropID_MatricesTex) as Texture2D;

            //create new texture in the target format
            Texture2D nTd = new Texture2D(srcTd.width, srcTd.height, targetFormat, false);
            nTd.filterMode = FilterMode.Point;
            nTd.SetPixels(srcTd.GetPixels());
            nTd.Apply();

            gsTexKeyValue[path] = nTd;

            // 同时把原来的纹理干掉，省掉不少内存
            Resources.UnloadAsset(srcTd);
        }

        sourcMesh.material.SetTexture(GSShaderConst.shaderPropID_MatricesTex, gsTexKeyValue[path]);
    }

    public static void ClearCache()
    {
        gsTorKeyValue.Clear();

        foreach (var one in gsTexKeyValue)
        {
            try
            {
                UnityEngine.Object.Destroy(one.Value);
            }
            catch (Exception)
            {
                Debug.LogWarning("卸载图片失败：" + one.Key);
            }
        }
        gsTexKeyValue.Clear();
    }

    public static Dictionary<string, GPUSkinning_AnimatorData> gsTorKeyValue = new Dictionary<string, GPUSkinning_AnimatorData>();
    public static Dictionary<string, Texture> gsTexKeyValue = new Dictionary<string, Texture>();
    private static TextureFormat targetFormat = TextureFormat.RGBAHalf;
}
