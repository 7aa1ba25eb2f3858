/*
 * Rebuilds a material from saved property info, and names objects by their full hierarchy path.
 * The shader and textures are loaded by path through BGObjectPoolManager. Every path it tries is
 * reported back through depAssets, whether or not the load succeeded.
 */
using UnityEngine;
using System;

namespace AssetBundlePack
{
    using System.Collections.Generic;
    using Uobject = UnityEngine.Object;

    public class MaterialUtility
    {
        /// <summary>
        /// Walks up to the root, prepending each parent's name: object C under B under root A gives
        /// A/B/C.
        /// </summary>
        public static string GetGameObjectNameWithHierarchy(Transform node)
        {
            string name = node.name;
            while (node.parent != null)
            {
                node = node.parent;
                name = node.name + "/" + name;
            }
            return name;
        }

        public static Material DeSerilizeMaterial(MaterialPropertyInfo info, out List<string> depAssets)
        {
            depAssets = new List<string>();
            Shader shader = BGObjectPoolManager.Instance.LoadAsset<Shader>(info.shaderPath, true);
            // The shader path is recorded before the null check, so depAssets lists it even when
            // loading fails and null is returned.
            depAssets.Add(info.shaderPath);
            if (shader == null)
            {
                GSELogBase.LogErr("create shader null" + info.shaderPath);
                return null;
            }
            Material mtl = new Material(shader);
            for (int i = 0; i < info.colors.Count; i++)
            {
                MaterialProperty_Color tempVal = info.colors[i];
                mtl.SetColor(tempVal.name, tempVal.color);
            }
            for (int i = 0; i < info.vectors.Count; i++)
            {
                MaterialProperty_Vector tempVal = info.vectors[i];
                mtl.SetVector(tempVal.name, tempVal.vector);
            }
            for (int i = 0; i < info.floats.Count; i++)
            {
                MaterialProperty_Float tempVal = info.floats[i];
                mtl.SetFloat(tempVal.name, tempVal.value);
            }
            for (int i = 0; i < info.textures.Count; i++)
            {
                MaterialProperty_Texture tempVal = info.textures[i];
                Texture texture = BGObjectPoolManager.Instance.LoadAsset<Texture>(tempVal.path, true);
                depAssets.Add(tempVal.path);
                // A missing texture is only logged; the slot is still set to null along with its
                // scale and offset, and the material is returned as usual.
                if (texture == null)
                {
                    GSELogBase.LogErr("Create texture failed " + tempVal.path);
                }
                mtl.SetTexture(tempVal.name, texture);
                mtl.SetTextureScale(tempVal.name, tempVal.scale);
                mtl.SetTextureOffset(tempVal.name, tempVal.offset);
            }
            return mtl;
        }
    }
}
