/*
 * JSON-ready description of materials. Property lists by kind make up one material, materials are
 * grouped under a renderer name, and AllPrefabMaterialInfo holds every renderer as one ExportData
 * root. Each property keeps a name, a hash and a type, but DeSerilizeMaterial sets values by name
 * alone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundlePack
{
    [Serializable]
    public class MaterialProperty_Float
    {
        public string name;
        public int hashID;
        public int type;
        public float value;
    }

    [Serializable]
    public class MaterialProperty_Color
    {
        public string name;
        public int hashID;
        public int type;
        public Color color;
    }

    [Serializable]
    public class MaterialProperty_Vector
    {
        public string name;
        public int hashID;
        public int type;
        public Vector4 vector;
    }

    /// <summary>
    /// Stores the texture's asset path instead of the texture itself, together with its tiling
    /// scale and offset, so the texture can be loaded again later.
    /// </summary>
    [Serializable]
    public class MaterialProperty_Texture
    {
        public string name;
        public int hashID;
        public int type;
        public string path;
        public Vector2 scale;
        public Vector2 offset;
    }

    [Serializable]
    public class MaterialPropertyInfo
    {
        /// <summary>
        /// DeSerilizeMaterial loads the shader from shaderPath; it never reads the shader field.
        /// </summary>
        public string shader;
        public string shaderPath;
        public List<MaterialProperty_Float> floats = new List<MaterialProperty_Float>();
        public List<MaterialProperty_Color> colors = new List<MaterialProperty_Color>();
        public List<MaterialProperty_Vector> vectors = new List<MaterialProperty_Vector>();
        public List<MaterialProperty_Texture> textures = new List<MaterialProperty_Texture>();
    }

    [Serializable]
    public class PrefabMaterialInfo
    {
        public string rendererName;
        public List<MaterialPropertyInfo> materials = new List<MaterialPropertyInfo>();
    }

    [Serializable]
    public class AllPrefabMaterialInfo : ExportData
    {
        public List<PrefabMaterialInfo> infos = new List<PrefabMaterialInfo>();
    }
}
