/*
 * Builds and draws billboard foliage for a box-shaped volume, with one quadtree per foliage type,
 * in edit mode as well as play mode. When the dirty flag is set, the next LateUpdate rebuilds
 * everything: fresh materials, a regular grid of blocks inserted into each tree, each type's
 * points routed into those blocks, and the removal of blocks left without points. On every
 * LateUpdate, once a detector and materials exist, it pushes camera and prototype settings into
 * each type's material and walks each tree with the detector, showing and drawing every block that
 * passes. The detector arrives through RefreshDetector, for example from FoliageCameraDetector
 * when it starts.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace PriroTia
{
    [ExecuteInEditMode]
    public class FoliageBillboardVolume : SceneRendererBase
    {
        public Terrain activeTerrain;
        public Vector3 volumeSize = new Vector3(100, 100, 100);
        public float TerrainGlobalDetailDensity = 1.0f;
        public float foliageDisplayDensity = 1.0f;

        const int TerrainDetailDensityLevel = 4;

        public TerrainGlboalData terrainGlobal;
        public BillboardFoliageDetail[] foliageDetails;
        /// <summary>
        /// Both are taken from the GameObject's layer in Awake; layerInt is the layer every newly
        /// built block draws on.
        /// </summary>
        LayerMask layerMask = 0;
        int layerInt;

        /// <summary>
        /// Toggled by RenderingOnOff; while false, trees are still rebuilt when dirty but nothing
        /// is drawn.
        /// </summary>
        bool isRendering = true;

        IDetector curDetector;
        bool cameraRefreshing = false;
        Thread logicThread;

        /// <summary>
        /// Stores the detector used for culling and for the camera vectors in the materials; until
        /// one arrives, DrawFoliageBlocks and UpdateFoliageClip return early.
        /// </summary>
        public override void RefreshDetector(IDetector detector)
        {
            curDetector = detector;
            cameraRefreshing = true;
        }

        private List<Bounds> rendererBounds = new List<Bounds>();
        public override List<Bounds> GetRenderersBounds()
        {
            return rendererBounds;
        }

        void Refresh()
        {
            layerMask = 1 << gameObject.layer;
            layerInt = gameObject.layer;
        }

        public Material materialPrototype;

        /// <summary>
        /// Set in Awake so the first LateUpdate builds the trees; RefreshPointCloud and
        /// ChangeBillboardDensity set it again to request a rebuild.
        /// </summary>
        bool isPointCloudDirty;
        /// <summary>
        /// Half of the range that is squared into _WaveAndDistance.w; see UpdateBillboardMaterial.
        /// </summary>
        public float clipDistance = 30;
        public Vector3 blockSize = new Vector3(50, 50, 50);

        /// <summary>
        /// One quadtree root per entry in foliageDetails, indexed the same way as
        /// foliageBlockMaterials.
        /// </summary>
        FQuadTreeNode<FoliageBillboardBlock>[] foliageBlocks;

        public Material[] foliageBlockMaterials;

        List<FoliageBillboardBlock> clipBlocks = new List<FoliageBillboardBlock>();

        HashSet<FoliageBillboardBlock> renderingBlocks = new HashSet<FoliageBillboardBlock>();
        HashSet<FoliageBillboardBlock> hideBlocks = new HashSet<FoliageBillboardBlock>();

        public bool isDebugBlock;

        Camera curCamera;

        /// <summary>
        /// The handles are created once here, because Trigger returns at once when given a null
        /// handle.
        /// </summary>
        private void Awake()
        {
            triggerBlockHandle = new TriggerHandle<FoliageBillboardBlock>(TriggerFoliageBlock);
            triggerBlockDrawGizmosHandle = new TriggerHandle<FoliageBillboardBlock>(TriggerBlockDrawGizmosHandle);
            Refresh();
            isPointCloudDirty = true;
        }

        public void ProfileBegin(string name)
        {
            PriroTiaUtil.ProfileBegin(name);
        }

        public void ProfileEnd()
        {
            PriroTiaUtil.ProfileEnd();
        }

        bool UpdateAll(float deltaTime)
        {
            UpdateMainThread();
            return true;
        }

        /// <summary>
        /// A pending rebuild runs before drawing in the same frame. Both happen in LateUpdate,
        /// after every component's Update, including the detector's, so its movement state is
        /// already current.
        /// </summary>
        void LateUpdate()
        {
            ProfileBegin("FoliageBillboardVolume::LateUpdate");
            UpdateAll(Time.deltaTime);
            ProfileEnd();
            ProfileBegin("FoliageBillboardVolume::DrawWithCamera");
            // A null camera makes each block's DrawMesh call render in all cameras.
            DrawWithCamera(null);
            ProfileEnd();
        }

        public void RenderingOnOff()
        {
            isRendering = !isRendering;
        }

        void DrawWithCamera(Camera camera)
        {
            ProfileBegin("FoliageBillboardVolume::DrawWithCamera");
            if (isRendering)
            {
                DrawFoliageBlocks(camera);
            }
            ProfileEnd();
        }

        /// <summary>
        /// Relies on foliageDetails being at least as long as foliageBlockMaterials, which
        /// InitFoliageBlock ensures. curCamera is set before the walk because the trigger handle
        /// reads it for every block.
        /// </summary>
        void DrawFoliageBlocks(Camera camera)
        {
            if (curDetector == null)
                return;
            if (foliageBlockMaterials == null)
                return;

            ProfileBegin("UpdateMaterial");
            for (int i = 0; i < foliageBlockMaterials.Length; ++i)
            {
                // The index doubles as a render queue offset, so type 0 draws first, then type 1,
                // and so on.
                UpdateBillboardMaterial(foliageBlockMaterials[i], foliageDetails[i].prototype, i);
            }
            ProfileEnd();

            ProfileBegin("trigger blocks");
            curCamera = camera;
            for (int i = 0; i < foliageBlocks.Length; ++i)
            {
                foliageBlocks[i].Trigger(curDetector, triggerBlockHandle);
            }
            ProfileEnd();
        }

        public void RefreshPointCloud(int length)
        {
            isPointCloudDirty = true;
        }

        public void ChangeBillboardDensity()
        {
            isPointCloudDirty = true;
        }

        /// <summary>
        /// Rebuilds all trees and materials. With no foliage details it only logs an error and
        /// returns, leaving earlier trees and materials in place.
        /// </summary>
        void InitFoliageBlock()
        {
            if (foliageDetails == null || foliageDetails.Length <= 0)
            {
                PriroTiaUtil.LogError("FoliageDetail is empty, Init foliage block failed!");
                return;
            }

            int foliageTypeCount = foliageDetails.Length;
            
            ProfileBegin("InitFoliageBlock");
            foliageBlocks = new FQuadTreeNode<FoliageBillboardBlock>[foliageTypeCount];
            if (foliageBlockMaterials != null)
            {
                for (int i = 0; i < foliageBlockMaterials.Length; ++i)
                {
                    if (foliageBlockMaterials[i] == null)
                        continue;
                    // Destroy cannot be used outside play mode, so edit mode uses
                    // DestroyImmediate.
                    if (Application.isPlaying)
                        Destroy(foliageBlockMaterials[i]);
                    else
                        DestroyImmediate(foliageBlockMaterials[i]);
                }
            }
            foliageBlockMaterials = new Material[foliageTypeCount];

            Bounds volumeBounds = new Bounds(transform.position, volumeSize);
            Vector3 origin = volumeBounds.min;
            /// Create quad tree for each foliage type
            int bx = Mathf.CeilToInt(volumeBounds.size.x / blockSize.x);
            int by = Mathf.CeilToInt(volumeBounds.size.y / blockSize.y);
            int bz = Mathf.CeilToInt(volumeBounds.size.z / blockSize.z);
            int maxVolumeBlockNum = Mathf.Max(Mathf.Max(bx, by), bz);
            // maxDepth is the number of halvings needed for the largest grid dimension. Example: a
            // 100-unit volume with 50-unit blocks gives 2 blocks per axis and maxDepth 1, so the
            // root splits once into 50-wide children that each hold one block exactly. A count of
            // 4 gives maxDepth 2, and a single block gives 0, so the root never splits.
            int maxDepth = Mathf.CeilToInt(Mathf.Log(maxVolumeBlockNum, 2));
            for (int i = 0; i < foliageTypeCount; ++i)
            {
                ProfileBegin("CreateQT");
                foliageBlocks[i] = new FQuadTreeNode<FoliageBillboardBlock>(volumeBounds, 0);
                
                var prototype = foliageDetails[i];
                if (materialPrototype != null)
                {
                    foliageBlockMaterials[i] = new Material(materialPrototype);
                }
                else
                {
                    // Without a prototype material, each type gets a material built from the
                    // shader found by name.
                    foliageBlockMaterials[i] = new Material(Shader.Find("GSFoliage/FoliageBillboard"));
                }
                ProfileEnd();

                ProfileBegin("CreatBlocks");
                /// create block
                for (int x = 0; x < bx; ++x)
                {
                    for (int y = 0; y < by; ++y)
                    {
                        for (int z = 0; z < bz; ++z)
                        {
                            var newBlock = new FoliageBillboardBlock();
                            newBlock.material = foliageBlockMaterials[i];
                            newBlock.layer = layerInt;
                            newBlock.randormIntensity = prototype.prototype.noiseSpread;

                            // Block (x,y,z) is centered half a block in from the volume's minimum
                            // corner, plus x, y and z block steps, so block (0,0,0) shares the
                            // volume's minimum corner.
                            Vector3 offset = new Vector3(x * blockSize.x, y * blockSize.y, z * blockSize.z) + blockSize * 0.5f;
                            newBlock.bounds = new Bounds(origin + offset, blockSize);
                            foliageBlocks[i].Insert(newBlock, 0, (uint)maxDepth);
                        }
                    }
                }
                ProfileEnd();

                // Only a fraction of the points is kept: index j is used when j % 100 is below
                // foliageDisplayDensity × 100. Example: a density of 0.3 keeps indices whose last
                // two digits are 0 to 29, which is 30 of every 100; 1.0 keeps all of them.
                for (int j = 0; j < prototype.foliagePoints.Length; ++j)
                {
                    if (j % 100 >= foliageDisplayDensity * 100)
                        continue;

                    var foliage = prototype.foliagePoints[j];
                    ProfileBegin("InsertFoliages");
                    // Points that no block accepts are logged and dropped.
                    if (!(FQuadTreeFoliageBlockNode.InsertFoliage(foliageBlocks[i], foliage)))
                    {
                        PriroTiaUtil.Log("foliage insert block fail ! " + foliage);
                    }
                    ProfileEnd();
                }

                ProfileBegin("RemoveEmptyBlock");
                // Pruning after all points are in place leaves only blocks holding at least one
                // point for the draw walk.
                FQuadTreeFoliageBlockNode.RemoveEmptyBlock(foliageBlocks[i]);
                ProfileEnd();
            }
            ProfileEnd();
        }

        TriggerHandle<FoliageBillboardBlock> triggerBlockHandle;
        TriggerHandle<FoliageBillboardBlock> triggerBlockDrawGizmosHandle;
        /// <summary>
        /// Runs for each block the detector accepts: it builds the block's meshes on first show,
        /// then submits them for this frame.
        /// </summary>
        void TriggerFoliageBlock(FoliageBillboardBlock item)
        {
            item.OnShow(null);
            item.OnDraw(curCamera);
        }

        void TriggerBlockDrawGizmosHandle(FoliageBillboardBlock item)
        {
        }

        /// <summary>
        /// query in range quad tree;
        /// </summary>
        void UpdateFoliageClip()
        {
            if (curDetector == null)
                return;

            ProfileBegin("UpdateFoliageClip");
            for (int i = 0; i < foliageBlocks.Length; ++i)
            {
                foliageBlocks[i].Trigger(curDetector, triggerBlockHandle);
            }
            ProfileEnd();
        }

        /// <summary>
        /// The flag is cleared before the rebuild, so a rebuild that only logs an error is not
        /// retried every frame.
        /// </summary>
        void UpdateMainThread()
        {
            ProfileBegin("UpdateMainThread");
            if (isPointCloudDirty)
            {
                isPointCloudDirty = false;
                InitFoliageBlock();
            }
            ProfileEnd();
        }

        void UpdateBlocks()
        {
            if (curDetector == null)
                return;

            // No query work is done on frames where the detector reports no camera change.
            if (!curDetector.IsMoved())
                return;

            for (int i = 0; i < foliageBlocks.Length; ++i)
            {
                clipBlocks.Clear();
                foliageBlocks[i].QueryRange(curDetector, clipBlocks);
                for (int j = 0; j < renderingBlocks.Count; ++j)
                {
                    if (!renderingBlocks.Contains(clipBlocks[j]))
                        continue;
                }
            }
        }

        /// <summary>
        /// Writes the per-frame uniforms for one foliage type. Camera position, camera axes and
        /// render queue are set only when the detector is a FoliageCameraDetector. Texture, wave,
        /// size and color values are set in every case and need terrainGlobal to be assigned.
        /// </summary>
        void UpdateBillboardMaterial(Material material, DetailPrototypeCopy prototype, int renderQueueOffset)
        {
            if (curDetector != null)
            {
                FoliageCameraDetector cameraDetector = curDetector as FoliageCameraDetector;
                if (cameraDetector != null)
                {
                    Vector3 camPos = cameraDetector.transform.position;
                    Vector3 camUp = cameraDetector.transform.up;
                    Vector3 camRight = cameraDetector.transform.right;
                    material.SetVector("_CameraPosition", camPos);
                    material.SetVector("_CameraRight", camRight);
                    material.SetVector("_CameraUp", camUp);
                    material.renderQueue = material.shader.renderQueue + renderQueueOffset;
                }
            }

            material.SetTexture("_MainTex", prototype.prototypeTexture);
            material.SetColor("_WavingTint", terrainGlobal.wavingGrassTint);
            Vector4 waveAndDist;
            // w is the square of twice clipDistance. Example: clipDistance 30 gives 30 × 30 × 4 =
            // 3600, which is 60².
            waveAndDist.w = clipDistance * clipDistance * 4;
            // x grows with Time.time, scaled by the terrain's first wave setting, so it advances
            // every frame; y and z scale the other two settings by fixed factors.
            waveAndDist.x = Time.time * terrainGlobal.wavingAndDistance.x * 0.05f;
            waveAndDist.y = terrainGlobal.wavingAndDistance.y * 0.4f;
            waveAndDist.z = terrainGlobal.wavingAndDistance.z * 6.0f;
            material.SetVector("_WaveAndDistance", waveAndDist);

            Vector4 _BillboardSize;
            // Packs minimum and maximum width into x and y, and minimum and maximum height into z
            // and w.
            _BillboardSize.x = prototype.minWidth;
            _BillboardSize.y = prototype.maxWidth;
            _BillboardSize.z = prototype.minHeight;
            _BillboardSize.w = prototype.maxHeight;
            material.SetVector("_BillboardSize", _BillboardSize);
            material.SetColor("_DryColor", prototype.dryColor);
            material.SetColor("_HealthColor", prototype.healthyColor);
        }
    }
}
