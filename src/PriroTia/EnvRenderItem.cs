/*
 * A ScriptableObject that groups instances sharing one prototype and flattens them into parallel
 * per-instance lists for instanced drawing. AddInstance stamps the shared prototype onto each
 * item. UpdateInstanceCache rebuilds the transform matrices, lightmap UVs, lightmap indices and
 * colors, and the getters expose those lists along with one reused MaterialPropertyBlock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PriroTia
{
    public class EnvRenderItem : ScriptableObject
    {
        /// <summary>
        /// Caps the cache size. For example, with 620 instances both the cached lists and
        /// GetInstanceCount stop at 500.
        /// </summary>
        const int MAX_INSTANCING_PROPERT_LENGTH = 500;

        public EnvItemPrototype prototype;
        public bool instanced;
        public List<EnvInstancedItem> instances = new List<EnvInstancedItem>();

        public int lightmapIdx = -1;

        //--runtime variable
        List<Matrix4x4> instancingMatricesList = new List<Matrix4x4>();
        List<Vector4> instancingLightmapUVList = new List<Vector4>();
        List<float> instancingLightmapIndexList = new List<float>();
        List<Vector4> instancingColorList = new List<Vector4>();
        MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();


        public void AddInstance(EnvInstancedItem item)
        {
            item.prototype = this.prototype;
            instances.Add(item);
        }

        /// <summary>
        /// Call this after instances change. The four lists stay index-aligned because every pass
        /// clears all of them and then appends exactly once per instance.
        /// </summary>
        public void UpdateInstanceCache()
        {
            instancingMatricesList.Clear();
            instancingLightmapUVList.Clear();
            instancingColorList.Clear();
            instancingLightmapIndexList.Clear();
            for (int i = 0; i < instances.Count && i < MAX_INSTANCING_PROPERT_LENGTH; i++)
            {
                EnvItemInstanceProperty instance = instances[i].instance;
                Matrix4x4 matrix = Matrix4x4.TRS(instance.position, instance.rotation, instance.scale);
                instancingMatricesList.Add(matrix);
                instancingLightmapUVList.Add(instance.lightmapUV);
                instancingLightmapIndexList.Add(instance.lightmapIndex);
                instancingColorList.Add(instance.color);
            }
        }

        public int GetInstanceCount() { return Mathf.Min(instances.Count, MAX_INSTANCING_PROPERT_LENGTH); }
        public MaterialPropertyBlock GetPropertyBlock() { return propertyBlock; }
        public List<Matrix4x4> GetMatricesList() { return instancingMatricesList; }
        public List<Vector4> GetLightmapUVList() { return instancingLightmapUVList; }
        public List<float> GetLightmapIndexList() { return instancingLightmapIndexList; }
        public List<Vector4> GetColorList() { return instancingColorList; }
    }
}
