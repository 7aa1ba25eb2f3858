/*
 * Describes environment item types and the reference-counted lifecycle of their shared prototypes.
 * EnvItemType pairs a prototype with per-instance data and runtime-only instancing buffers.
 * EnvItemPrototype.Update is a per-frame state machine. Idle starts an
 * AsyncLoadEnvPrototypeRequest once references exist; Loading polls it and then copies the mesh,
 * materials and layer; Show counts time while no references remain; Unload releases the asset
 * through BGObjectPoolManager. Callers change refCnt through AddReference and RemoveReference, and
 * they must keep calling Update for loads and unloads to progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PriroTia
{
    [Serializable]
    public class EnvItemType
    {
        public GameObject prototype;
        public Mesh mesh;
        public Material[] materials;
        public List<EnvItemInstanceProperty> instancing = new List<EnvItemInstanceProperty>();
        /// <summary>
        /// These fields are not serialized, so after deserialization they are empty and must be
        /// filled at runtime.
        /// </summary>
        [NonSerialized]
        public Matrix4x4[] instancingMatrices;
        [NonSerialized]
        public MaterialPropertyBlock propertyBlock;
        [NonSerialized]
        public Vector4[] instancingLightmapUVs;
        [NonSerialized]
        public float[] instancingLightmapIndexs;
    }
    
    [Serializable]
    public class EnvItemPrototype
    {  
        public string assetPath = null;
        [NonSerialized, HideInInspector]
        public GameObject prototype = null;
        [NonSerialized, HideInInspector]
        public Mesh mesh = null;                    
        [NonSerialized, HideInInspector]
        public Material[] materials = null;
        [NonSerialized]
        public Material[] oriMaterials = null;
        public int layer = 0;

        [NonSerialized, HideInInspector]
        public PrototypeState state = PrototypeState.Idle;

        [NonSerialized, HideInInspector]
        public AsyncLoadEnvPrototypeRequest loadRequest;

        [NonSerialized, HideInInspector]
        public int refCnt = 0;

        public bool instanced = false;
        /// <summary>
        /// Seconds spent in Show with zero references. It is reset when a load completes or when a
        /// reference returns.
        /// </summary>
        float deleteTimer = 0;

        public void AddReference() { refCnt++; }

        public void RemoveReference() { refCnt--; }

        /// <summary>
        /// Only the count is reset; state and loaded data stay as they are, so the next Update acts
        /// on the zero count.
        /// </summary>
        public void Clear()
        {
            refCnt = 0;
        }
        
        public void Update(float deleteDelay, float deltaTime)
        {
            if (state == PrototypeState.Idle)
            {
                if (refCnt > 0)
                {
                    loadRequest = new AsyncLoadEnvPrototypeRequest(this.assetPath);
                    state = PrototypeState.Loading;
                }
            }
            else if (state == PrototypeState.Loading)
            {
                // UpdateAsyncLoad returns true while the load is still pending, so false means the
                // asset is ready.
                if (!loadRequest.UpdateAsyncLoad())
                {
                    loadRequest.GetLoadedPrototype(this);
                    state = PrototypeState.Show;
                    loadRequest = null;
                    deleteTimer = 0.0f;
                }
            }
            else if (state == PrototypeState.Show)
            {
                if (refCnt == 0)
                {
                    deleteTimer += deltaTime;
                    // Example: with deleteDelay 2 and steps of 0.5 s, the timer reads 0.5, 1, 1.5,
                    // 2, 2.5. Unload is entered on the fifth step, because 2 is not greater than
                    // 2.
                    if (deleteTimer > deleteDelay)
                        state = PrototypeState.Unload;
                }
                else
                {
                    deleteTimer = 0;
                }
            }
            else if (state == PrototypeState.Unload)
            {
                // A reference taken during the single Unload step keeps the loaded data and goes
                // back to Show. The next Show step resets the timer.
                if (refCnt > 0) //reload again all ready. 
                {
                    state = PrototypeState.Show;
                }
                else
                {
                    prototype = null;
                    mesh = null;
                    materials = null;
                    // After the release, the prototype returns to Idle, and Idle requests the
                    // asset again if references reappear.
                    BGObjectPoolManager.Instance.UnloadAsset(assetPath, true);
                    state = PrototypeState.Idle;
                }
            }
        }
    }

    public class AsyncLoadEnvPrototypeRequest
    {
        GameObject protoGO;
        AsyncPoolLoadAssetRequest loadRequest;

        public AsyncLoadEnvPrototypeRequest(string assetPath)
        {
            loadRequest = BGObjectPoolManager.Instance.AsyncLoadAsset<GameObject>(assetPath, BGPoolEntry.KeepType.KT_Immediate);
        }

        public EnvItemPrototype GetLoadedPrototype(EnvItemPrototype proto)
        {
            // With a null argument a new prototype is built and returned, so callers need the
            // return value in that case.
            if(proto == null)
            {
                proto = new EnvItemPrototype();
            }
            // protoGO stays null until UpdateAsyncLoad sees the request finish, or when the asset
            // is not a GameObject. In either case the prototype's fields are left unchanged.
            if(protoGO != null)
            {
                proto.prototype = protoGO;
                MeshRenderer msr = protoGO.GetComponent<MeshRenderer>();
                proto.materials = msr.sharedMaterials;
                MeshFilter mf = protoGO.GetComponent<MeshFilter>();
                proto.mesh = mf.sharedMesh;
                proto.layer = protoGO.layer;
            }

            return proto;
        }

        public bool UpdateAsyncLoad()
        {
            // With no underlying request this keeps returning true, so the owning prototype stays
            // in Loading.
            if (loadRequest != null && loadRequest.IsDone())
            {
                protoGO = loadRequest.GetAsset() as GameObject;
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
