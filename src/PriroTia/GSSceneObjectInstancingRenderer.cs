/*
 * Renders large sets of static scene objects and terrain blocks without a GameObject per object,
 * using GPU instancing where a prototype allows it. At startup the items and terrain blocks are
 * inserted into two quad trees sized by volumeSize, and lightmap textures are loaded and installed
 * in OnEnable. In each LateUpdate, UpdateInstance asks the current detector which items and blocks
 * are in range. It buckets the visible items by lightmap index and prototype into EnvRenderItem
 * lists and ticks the prototype and block unload timers. MainThreadDraw then issues draw calls
 * from those buckets, and DrawShadowMapCB replays the same buckets into a command buffer for
 * shadow maps.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace PriroTia
{
    public class GSSceneObjectInstancingRenderer : SceneRendererBase
    {
        /// <summary>
        /// Size of the root bounds of both quad trees, centered on this object's position when the
        /// trees are built.
        /// </summary>
        public Vector3 volumeSize = new Vector3(10, 10, 10);

        /// <summary>
        /// Passed as the last argument when scene items are inserted into sceneItemQT; terrain
        /// blocks pass a fixed 4 instead.
        /// </summary>
        public uint maxDepth = 8;

        /// <summary>
        /// Built once in InitQT and queried in UpdateInstance with the detector's loading bounds.
        /// </summary>
        FQuadTreeNode<EnvInstancedItem> sceneItemQT;

        /// <summary>
        /// Set at the start of Init, before the trees are filled, and stays true even when the item
        /// lists are empty; UpdateInstance, MainThreadDraw and DrawShadowMapCB do nothing until it
        /// is set.
        /// </summary>
        bool inited = false;
        /// <summary>
        /// Toggled by RenderingOnOff; it only stops the per-frame draw in LateUpdate, while culling
        /// and DrawShadowMapCB keep working.
        /// </summary>
        private bool isRendering = true;

        /// <summary>
        /// Null until RefreshDetector is called; while null, UpdateInstance skips all querying and
        /// culling, so the render buckets keep their last contents.
        /// </summary>
        private IDetector curDetector;
        private bool isInstanceDirty = true;

        /// <summary>
        /// Forces the next UpdateInstance to re-query and re-cull even if the detector reports no
        /// movement; cleared at the end of that pass.
        /// </summary>
        private bool cameraRefreshing = false;

        private int instanceCnt;

        /// <summary>
        /// Both shadow flags apply to every draw this component issues, including the terrain
        /// blocks.
        /// </summary>
        public bool isCastShadow = true;
        public bool isRecieveShadow = true;

        //store all item
        public List<EnvInstancedItem> allSceneItems = new List<EnvInstancedItem>();

        //item inside camera detect queried by qt
        private List<EnvInstancedItem> loadedsItems = new List<EnvInstancedItem>();

        //rendering params of every prototype, with certain lightmap index
        Dictionary<EnvItemPrototype, EnvRenderItem> rendererItems = new Dictionary<EnvItemPrototype, EnvRenderItem>();

        //rendering params of every prototype, lightmaps are grouped
        Dictionary<int, Dictionary<EnvItemPrototype, EnvRenderItem>> rendererItemWithLightmap = new Dictionary<int, Dictionary<EnvItemPrototype, EnvRenderItem>>();

        private List<EnvRenderItem> renderSortedItems = new List<EnvRenderItem>();

        //currently detected item
        private List<EnvInstancedItem> detectedItems = new List<EnvInstancedItem>();

        private const int MAX_INSTANCING_PROPERT_LENGTH = 500;

        //item prototypes shared by instanced item
        public List<EnvItemPrototype> itemPrototypes = new List<EnvItemPrototype>();

        //data of terrain block
        public List<GSTerrainBlock> terrainBlocks = new List<GSTerrainBlock>();

        public GSShadowMode castShadowMode = GSShadowMode.CascadeMap;

        /// <summary>
        /// Overwritten by Refresh at Start with the single bit of this object's layer.
        /// </summary>
        public LayerMask layerMask;

        FQuadTreeNode<GSTerrainBlock> terrainBlockQT;

        /// <summary>
        /// Lowest y allowed for the bottom of terrain block bounds; InitTerrainQT raises any bottom
        /// below this value up to it and leaves the top unchanged.
        /// </summary>
        public float terrainBoundsDepthFix = -1;

        public bool debugTerrainBlock = false;

        /// <summary>
        /// The position in this array is the lightmap index stored on items and used as the key of
        /// rendererItemWithLightmap.
        /// </summary>
        public GSLightmapTexture[] indirectLightmaps;

        /// <summary>
        /// Passed to each prototype's Update every frame together with Time.deltaTime.
        /// </summary>
        public float itemUnloadDelay = 10;

        /// <summary>
        /// Same role for terrain blocks, passed to their UpdateItem every frame.
        /// </summary>
        public float terrainUnloadDelay = 10;

        /// <summary>
        /// Bounds of every item that passed the last detection pass; cleared and refilled in
        /// UpdateInstance and handed out as-is by GetRenderersBounds.
        /// </summary>
        private List<Bounds> rendererBounds = new List<Bounds>();

        Camera _camera;

        Material shadowCasterMat;

        TriggerHandle<EnvInstancedItem> handle;

        /// <summary>
        /// Passed to terrainBlockQT.Trigger so that each block the detector reaches gets OnShow.
        /// </summary>
        TriggerHandle<GSTerrainBlock> terrainBlockTrigger;

        public Camera Camera
        {
            get
            {
                return _camera;
            }
            set
            {
                _camera = value;
            }
        }

        /// <summary>
        /// Refresh runs before Init so layerMask is set; OnEnable has already run by now, so
        /// lightmaps are installed before the first draw.
        /// </summary>
        void Start()
        {
            Refresh();
            Init();
        }

        /// <summary>
        /// Guarded by inited so repeated calls don't reinsert items into the trees or recreate the
        /// trigger handles.
        /// </summary>
        private void Init()
        {
            if (!inited)
            {
                inited = true;

                InitQT();
                InitTerrainQT();

                if (handle == null)
                {
                    handle = new TriggerHandle<EnvInstancedItem>(TriggerSceneItem);
                }

                if (terrainBlockTrigger == null)
                {
                    terrainBlockTrigger = new TriggerHandle<GSTerrainBlock>(TriggerTerrainBlocks);
                }
            }
        }

        /// <summary>
        /// Runs on every enable and rebuilds LightmapSettings.lightmaps from indirectLightmaps each
        /// time.
        /// </summary>
        public void OnEnable()
        {
            InitLightmaps();
        }

        /// <summary>
        /// Valid indices run from 0 to Length - 1; anything else, such as the -1 used for items
        /// without a lightmap, logs and returns null, and callers then leave the texture unset.
        /// </summary>
        public Texture2D GetIndirectLightmap(int index)
        {
            if (index < 0 || index > indirectLightmaps.Length - 1)
            {
                PriroTiaUtil.LogImpt("Invalid lightmap index " + index);
                return null;
            }

            return indirectLightmaps[index].texture;
        }

        /// <summary>
        /// Turns off the global _GS_INSTANCING keyword; the instanced draw path enables it again
        /// per material.
        /// </summary>
        private void OnDisable()
        {
            Shader.DisableKeyword("_GS_INSTANCING");
        }

        /// <summary>
        /// Example: an object on layer 8 gets the mask 1 &lt;&lt; 8 = 256.
        /// </summary>
        void Refresh()
        {
            layerMask = (1 << this.gameObject.layer);
        }

        void ProfileBegin(string key)
        {
            PriroTiaUtil.ProfileBegin(key);
        }

        void ProfileEnd()
        {
            PriroTiaUtil.ProfileEnd();
        }

        public void Log(string log)
        {
            PriroTiaUtil.Log(log);
        }

        public void LogError(string log)
        {
            PriroTiaUtil.LogError(log);
        }

        /// <summary>
        /// Builds one LightmapData per entry in the same order, so lightmap index i on an item
        /// refers to indirectLightmaps[i]. It then replaces the scene's lightmap list in
        /// non-directional mode.
        /// </summary>
        void InitLightmaps()
        {
            LightmapData[] lightmapDatas = new LightmapData[indirectLightmaps.Length];
            for (int i = 0; i < indirectLightmaps.Length; i++)
            {
                if (indirectLightmaps[i].texture == null)
                {
                    // Textures not already assigned are loaded from the pool by asset path and
                    // cached back into the entry.
                    indirectLightmaps[i].texture = BGObjectPoolManager.Instance.LoadAsset<Texture2D>(indirectLightmaps[i].assetPath, true);
                }
                lightmapDatas[i] = new LightmapData();
                lightmapDatas[i].lightmapColor = indirectLightmaps[i].texture;
            }

            LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
            LightmapSettings.lightmaps = lightmapDatas;
        }

        /// <summary>
        /// Creates the terrain tree on the first call only; each block gets its matrix filled in
        /// and the bottom of its bounds clamped before insertion.
        /// </summary>
        void InitTerrainQT()
        {
            if (terrainBlockQT == null)
            {
                terrainBlockQT = new FQuadTreeNode<GSTerrainBlock>(new Bounds(this.transform.position, volumeSize), 0);
            }

            if (terrainBlocks == null || terrainBlocks.Count == 0)
            {
                PriroTiaUtil.LogError("Item empty! Need check asset or scan first!");
                return;
            }

            Matrix4x4 _zero = Matrix4x4.zero;

            for (int i = 0; i < terrainBlocks.Count; i++)
            {
                GSTerrainBlock terrainBlock = terrainBlocks[i];

                Bounds oldBounds = terrainBlock.bounds;

                //update trs and depth of bounds
                if (terrainBlock.property.trsMatrix == _zero)
                {
                    // An all-zero matrix is taken to mean the matrix was never computed, so it is
                    // built from position, rotation and scale.
                    terrainBlock.property.trsMatrix = Matrix4x4.TRS(terrainBlock.property.position, terrainBlock.property.rotation, terrainBlock.property.scale);
                }

                // Example: bounds min.y = -5 with terrainBoundsDepthFix = -1 gives fixDepth = 4;
                // the center moves up 2 and the y extent shrinks by 2, so min.y becomes -1 while
                // max.y stays put. If min.y is already at or above the limit, fixDepth is 0 and
                // the bounds are unchanged.
                float fixDepth = Mathf.Max(terrainBlock.bounds.min.y, terrainBoundsDepthFix) - terrainBlock.bounds.min.y;

                terrainBlock.bounds = new Bounds(oldBounds.center + new Vector3(0, fixDepth * 0.5f, 0),
                                                        (oldBounds.extents + new Vector3(0, -fixDepth * 0.5f, 0)) * 2);

                // Terrain blocks pass 4 here where scene items pass maxDepth.
                terrainBlockQT.Insert(terrainBlock, 0, 4);
            }
        }

        /// <summary>
        /// Links each item to its prototype, fills in its matrix and per-instance property block,
        /// and inserts it into the scene item tree.
        /// </summary>
        void InitQT()
        {
            if (sceneItemQT == null)
            {
                sceneItemQT = new FQuadTreeNode<EnvInstancedItem>(new Bounds(this.transform.position, volumeSize), 0);
            }

            if (allSceneItems == null || allSceneItems.Count == 0)
            {
                PriroTiaUtil.LogError("Item empty! Need check asset or scan first!");
                return;
            }

            Matrix4x4 _zero = Matrix4x4.zero;

            for (int i = 0; i < allSceneItems.Count; i++)
            {
                EnvInstancedItem item = allSceneItems[i];

                // The loop does not stop at the first match, so if several prototypes share an
                // asset path, the last one in the list wins.
                for (int j = 0; j < itemPrototypes.Count; j++)
                {
                    EnvItemPrototype prototype = itemPrototypes[j];
                    if (item.assetPath == prototype.assetPath)
                    {
                        item.prototype = prototype;
                    }
                }

                // As with terrain blocks, an all-zero matrix is rebuilt from position, rotation
                // and scale.
                if (item.instance.trsMatrix == _zero)
                {
                    item.instance.trsMatrix = Matrix4x4.TRS(item.instance.position, item.instance.rotation, item.instance.scale);
                }

                // Created only once per item, so the lightmap UV and index written here are not
                // refreshed later.
                if (item.instance.propertyBlock == null)
                {
                    item.instance.propertyBlock = new MaterialPropertyBlock();
                    item.instance.propertyBlock.SetVector("_GSLightmapUV", item.instance.lightmapUV);
                    item.instance.propertyBlock.SetFloat("_GSLightmapIndex", item.instance.lightmapIndex);
                }

                // Fallback prototype that carries only the asset path; it is kept on the item
                // alone and not in itemPrototypes.
                if (item.prototype == null)
                {
                    EnvItemPrototype proto = new EnvItemPrototype();
                    proto.assetPath = item.assetPath;
                    item.prototype = proto;
                }

                sceneItemQT.Insert(item, 0, maxDepth);
            }
        }

        public void SetInstanceDirty(bool isDirty)
        {
            this.isInstanceDirty = isDirty;
        }

        /// <summary>
        /// Culling runs before drawing so this frame's draw uses freshly bucketed instances;
        /// drawing repeats every frame because Graphics.DrawMesh calls only render in the frame
        /// they are issued.
        /// </summary>
        void LateUpdate()
        {
            UpdateInstance();

            if (isRendering)
            {
                DrawWithCamera(null);
            }
        }

        /// <summary>
        /// A null camera makes the Graphics draw calls render in every camera, which is how
        /// LateUpdate calls it.
        /// </summary>
        public void DrawWithCamera(Camera camera)
        {
            MainThreadDraw(camera);
        }
        /// <summary>
        /// Records shadow draws for the current buckets into shadowCB, creating and naming a new
        /// buffer when it is null, and returns it for the caller to execute or reuse. A non-null
        /// shadowMat replaces every material, and shadowPass replaces pass 0 when it is not -1; for
        /// example, shadowPass 2 with a null shadowMat draws pass 2 of each prototype material.
        /// Before Init it returns the buffer untouched.
        /// </summary>
        public CommandBuffer DrawShadowMapCB(CommandBuffer shadowCB, Material shadowMat = null, int shadowPass = -1)
        {
            if (!inited)
            {
                return shadowCB;
            }

            if (shadowCB == null)
            {
                shadowCB = new CommandBuffer();
                shadowCB.name = "RenderInstancedShadow";
            }

            foreach (var lightmap in this.rendererItemWithLightmap)
            {
                foreach (var pair in lightmap.Value)
                {
                    EnvRenderItem renderItem = pair.Value;

                    if (renderItem.prototype == null || renderItem.prototype.materials == null || renderItem.prototype.mesh == null)
                    {
                        continue;
                    }


                    if (renderItem.instances.Count == 0)
                    {
                        continue;
                    }

                    //Have instancing mesh
                    if (renderItem.prototype.instanced)
                    {
                        //Multi materials
                        for (int k = 0; k < renderItem.prototype.materials.Length; k++)
                        {
                            int curPass = 0;
                            Material mat;
                            if (shadowMat != null)
                            {
                                mat = shadowMat;
                            }
                            else
                            {
                                mat = renderItem.prototype.materials[k];
                            }

                            if (shadowPass != -1)
                            {
                                curPass = shadowPass;
                            }

                            // One instanced draw per submesh, with submesh k paired with material
                            // k; ToArray copies the matrix list for every call.
                            shadowCB.DrawMeshInstanced(renderItem.prototype.mesh, k, mat, curPass, renderItem.GetMatricesList().ToArray());
                        }
                    }
                    else
                    {
                        // Non-instanced prototypes get one DrawMesh per instance per submesh, each
                        // using the instance's own matrix.
                        for (int j = 0; j < renderItem.instances.Count; j++)
                        {
                            EnvInstancedItem instancedItem = renderItem.instances[j];

                            for (int k = 0; k < renderItem.prototype.materials.Length; k++)
                            {
                                int curPass = 0;
                                Material mat;
                                if (shadowMat != null)
                                {
                                    mat = shadowMat;
                                }
                                else
                                {
                                    mat = renderItem.prototype.materials[k];
                                }

                                if (shadowPass != -1)
                                {
                                    curPass = shadowPass;
                                }

                                shadowCB.DrawMesh(renderItem.prototype.mesh, instancedItem.instance.trsMatrix, mat, k, curPass);
                            }
                        }
                    }
                }
            }

            return shadowCB;
        }


        /// <summary>
        /// Changes the material objects themselves, so every prototype and renderer sharing a
        /// material whose shader name matches sees the new tag.
        /// </summary>
        public void ChangeInstancedMaterialTag(string shaderName, string tagName, string replace)
        {
            for (int i = 0; i < itemPrototypes.Count; i++)
            {
                for (int m = 0; m < itemPrototypes[i].materials.Length; m++)
                {
                    if (itemPrototypes[i].materials[m].shader.name == shaderName)
                    {
                        itemPrototypes[i].materials[m].SetOverrideTag(tagName, replace);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same shader-name matching as ChangeInstancedMaterialTag but toggles a keyword
        /// instead.
        /// </summary>
        public void EnableMaterialKeyword(string shaderName, string keyword, bool enable)
        {
            for (int i = 0; i < itemPrototypes.Count; i++)
            {
                for (int m = 0; m < itemPrototypes[i].materials.Length; m++)
                {
                    if (itemPrototypes[i].materials[m].shader.name == shaderName)
                    {
                        if (enable)
                        {
                            itemPrototypes[i].materials[m].EnableKeyword(keyword);
                        }
                        else
                        {
                            itemPrototypes[i].materials[m].DisableKeyword(keyword);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks every lightmap group and prototype bucket, skipping buckets that lack a mesh,
        /// materials or instances, and then draws the terrain blocks. The lightmap index key
        /// decides the _GS_LIGHTMAP_ON keyword and the indirect lightmap texture.
        /// </summary>
        private void MainThreadDraw(Camera camera)
        {
            if (!inited)
            {
                return;
            }
            
            foreach (var lightmap in this.rendererItemWithLightmap)
            {

                foreach (var pair in lightmap.Value)
                {
                    EnvRenderItem renderItem = pair.Value;

                    if (renderItem.prototype == null || renderItem.prototype.materials == null ||renderItem.prototype.mesh == null)
                    {
                        continue;
                    }


                    if (renderItem.instances.Count == 0)
                    {
                        continue;
                    }

                    int lightmapIndex = lightmap.Key;


                    // Cleared before reuse so values set on an earlier pass don't carry over into
                    // this bucket's draws.
                    MaterialPropertyBlock matPropertyBlock = pair.Value.GetPropertyBlock();
                    if (matPropertyBlock != null)
                    {
                        matPropertyBlock.Clear();
                    }

                    ProfileBegin("SetupInstanceLightmap");

                    bool enableLightmap = false;
                    // Key -1 marks items with no lightmap and turns the lightmap keyword off; any
                    // other key turns it on.
                    if (lightmapIndex == -1)
                    {
                        enableLightmap = false;
                    }
                    else
                    {
                        enableLightmap = true;
                    }
                    ProfileEnd();

                    //Instancing
                    //Have instancing mesh
                    if (renderItem.prototype.instanced)
                    {
                        ProfileBegin("DrawInstanceItem");
                        // Per-instance lightmap UVs and colors are supplied as arrays in the
                        // bucket's single property block, alongside the matrix list.
                        matPropertyBlock.SetVectorArray(GSShaderID._GSLightmapUVs, renderItem.GetLightmapUVList());
                        matPropertyBlock.SetVectorArray(GSShaderID._GSColors, renderItem.GetColorList());

                        for (int k = 0; k < renderItem.prototype.materials.Length; k++)
                        {
                            Material mat = renderItem.prototype.materials[k];

                            if (mat == null)
                            {
                                continue;
                            }

                            Texture2D indirectLightmap = GetIndirectLightmap(lightmapIndex);
                            if (indirectLightmap != null)
                            {
                                matPropertyBlock.SetTexture(GSShaderID._GSIndirectLightmap, indirectLightmap);
                            }

                            // _GS_INSTANCING is enabled on the material only in this instanced
                            // branch; the non-instanced branch leaves it as it is.
                            mat.EnableKeyword("_GS_INSTANCING");

                            if (enableLightmap)
                            {
                                mat.EnableKeyword("_GS_LIGHTMAP_ON");
                            }
                            else
                            {
                                mat.DisableKeyword("_GS_LIGHTMAP_ON");
                            }

                            Graphics.DrawMeshInstanced(renderItem.prototype.mesh, k, renderItem.prototype.materials[k]
                                                                             , renderItem.GetMatricesList()
                                                                             , matPropertyBlock, isCastShadow ? ShadowCastingMode.On : ShadowCastingMode.Off
                                                                             , isRecieveShadow, renderItem.prototype.layer, camera);
                        }

                        ProfileEnd();
                    }
                    //No instancing
                    else
                    {
                        ProfileBegin("DrawNoneInstanceItem");
                        // Each instance is drawn separately with its own matrix, and the shared
                        // block is overwritten with that instance's lightmapUV before each call.
                        for (int j = 0; j < renderItem.instances.Count; j++)
                        {

                            EnvInstancedItem instancedItem = renderItem.instances[j];


                            for (int k = 0; k < renderItem.prototype.materials.Length; k++)
                            {
                                Material mat = renderItem.prototype.materials[k];

                                if (mat == null)
                                {
                                    continue;
                                }

                                if (enableLightmap)
                                {
                                    mat.EnableKeyword("_GS_LIGHTMAP_ON");
                                }
                                else
                                {
                                    mat.DisableKeyword("_GS_LIGHTMAP_ON");
                                }

                                Texture2D indirectLightmap = GetIndirectLightmap(lightmapIndex);

                                if (indirectLightmap != null)
                                {
                                    matPropertyBlock.SetTexture(GSShaderID._GSIndirectLightmap, indirectLightmap);
                                    matPropertyBlock.SetVector(GSShaderID._GSIndirrectLigmapST, instancedItem.instance.lightmapUV);
                                }

                                Graphics.DrawMesh(renderItem.prototype.mesh, renderItem.instances[j].instance.trsMatrix, renderItem.prototype.materials[k], renderItem.prototype.layer,
                                                    camera, k, matPropertyBlock,
                                                    isCastShadow ? ShadowCastingMode.On : ShadowCastingMode.Off,
                                                    isRecieveShadow);

                            }
                        }

                        ProfileEnd();
                    }
                }
            }

            // Terrain blocks are drawn every frame with an identity matrix, whether or not any
            // items were drawn.
            if (terrainBlocks != null)
            {
                for (int i = 0; i < terrainBlocks.Count; i++)
                {
                    GSTerrainBlock curTerrainBlock = terrainBlocks[i];

                    curTerrainBlock.OnDrawTerrainBlock(camera, Matrix4x4.identity, this.isCastShadow, this.isRecieveShadow);
                }
            }
        }

        private void TriggerSceneItem(EnvInstancedItem item)
        {

        }


        /// <summary>
        /// Called by terrainBlockQT.Trigger for each block the detector reaches; all blocks were
        /// hidden just before this.
        /// </summary>
        private void TriggerTerrainBlocks(GSTerrainBlock block)
        {
            block.OnShow(null);
        }

        /// <summary>
        /// Swapping detectors forces a full re-query and re-cull on the next UpdateInstance.
        /// </summary>
        public override void RefreshDetector(IDetector detector)
        {
            curDetector = detector;
            cameraRefreshing = true;
        }

        /// <summary>
        /// Returns the live list, which the next culling pass clears and refills.
        /// </summary>
        public override List<Bounds> GetRenderersBounds()
        {
            return this.rendererBounds;
        }

        /// <summary>
        /// Works in two stages: a coarse quad tree query fills loadedsItems when the loading bounds
        /// move, and a fine IsDetected pass rebuilds the render buckets when the detector itself
        /// moves. Prototype and terrain timers are ticked every frame regardless, even with no
        /// detector.
        /// </summary>
        private void UpdateInstance()
        {
            if (!inited)
            {
                return;
            }

            if (curDetector != null)
            {
                // Only the coarse candidate list is rebuilt here; the buckets still hold the old
                // instances until the next stage runs.
                if (cameraRefreshing || curDetector.IsLoadingBoundsMoved())
                {
                    detectedItems.Clear();
                    loadedsItems.Clear();
                    ProfileBegin("QueryLoadingItems");

                    Bounds loadingBounds = curDetector.GetLoadingBounds();
                    //Query for sceneItems
                    sceneItemQT.QueryAllItemInBounds(loadingBounds, loadedsItems, false);

                    ProfileEnd();
                }


                ProfileBegin("ClipRenderItems");
                // This stage checks IsMoved rather than IsLoadingBoundsMoved, so candidates can be
                // re-culled without a new query.
                if (cameraRefreshing || curDetector.IsMoved())
                {
                    ProfileBegin("QueryLoadingTerrainBlocks");
                    // All blocks are hidden first, and the trigger re-shows only those the
                    // detector reaches.
                    for (int i = 0; i < terrainBlocks.Count; i++)
                    {
                        terrainBlocks[i].OnHide();
                    }
                    terrainBlockQT.Trigger(curDetector, this.terrainBlockTrigger);
                    ProfileEnd();

                    //Clear renderItem instances and draw again
                    foreach (var lightmap in this.rendererItemWithLightmap)
                    {
                        foreach (var pair in lightmap.Value)
                        {
                            pair.Value.instances.Clear();
                        }
                    }

                    // Prototypes are cleared here and get AddReference again below only if they
                    // end up with at least one visible instance.
                    for (int i = 0; i < itemPrototypes.Count; i++)
                    {
                        EnvItemPrototype prototype = itemPrototypes[i];
                        prototype.Clear();
                    }

                    rendererBounds.Clear();
                    for (int i = 0; i < loadedsItems.Count; i++)
                    {
                        EnvInstancedItem item = loadedsItems[i];

                        ProfileBegin("IsDetected");

                        // Items inside the loading bounds but not detected are skipped and add no
                        // bounds.
                        if (curDetector.IsDetected(item.bounds) == false)
                        {
                            ProfileEnd();
                            continue;
                        }
                        ProfileEnd();

                        // Buckets are keyed by lightmap index and then by prototype; for example,
                        // two items of one prototype with lightmap indices 0 and 2 land in two
                        // separate EnvRenderItems, each drawn with its own lightmap. Buckets
                        // emptied by earlier passes stay in the dictionaries and are skipped when
                        // drawing.
                        int lightmapIndex = (int)item.instance.lightmapIndex;
                        EnvRenderItem renderItem;
                        Dictionary<EnvItemPrototype, EnvRenderItem> dic;

                        if (!rendererItemWithLightmap.TryGetValue(lightmapIndex, out dic))
                        {
                            dic = new Dictionary<EnvItemPrototype, EnvRenderItem>();
                            renderItem = new EnvRenderItem();
                            renderItem.prototype = item.prototype;
                            dic.Add(item.prototype, renderItem);
                            rendererItemWithLightmap.Add(lightmapIndex, dic);
                        }
                        else
                        {
                            if (!dic.TryGetValue(item.prototype, out renderItem))
                            {
                                renderItem = new EnvRenderItem();
                                renderItem.prototype = item.prototype;
                                dic.Add(item.prototype, renderItem);
                            }
                        }

                        renderItem.AddInstance(item);
                        rendererBounds.Add(item.bounds);
                    }

                    ProfileBegin("UpdateRenderCache");

                    // Each bucket's cache is rebuilt only after all instances have been added,
                    // including buckets left empty.
                    foreach (var lightmap in this.rendererItemWithLightmap)
                    {
                        foreach (var pair in lightmap.Value)
                        {
                            pair.Value.UpdateInstanceCache();
                            if (pair.Value.instances.Count > 0)
                            {
                                pair.Value.prototype.AddReference();
                            }
                        }
                    }
                    ProfileEnd();
                }

                ProfileEnd();

                cameraRefreshing = false;
            }

            ProfileBegin("UpadteRenderItems");
            //Loop all items, check show or unshow
            for (int i = 0; i < itemPrototypes.Count; i++)
            {
                EnvItemPrototype prototype = itemPrototypes[i];
                // Ticked every frame with the unload delay and frame time, including frames
                // between culling passes.
                prototype.Update(this.itemUnloadDelay, Time.deltaTime);
            }

            ProfileEnd();

            ProfileBegin("UpdateTerrainBlocks");

            for (int i = 0; i < terrainBlocks.Count; i++)
            {
                // Terrain blocks get the same per-frame tick, using terrainUnloadDelay.
                terrainBlocks[i].UpdateItem(this.terrainUnloadDelay, Time.deltaTime);
            }

            ProfileEnd();
        }

        /// <summary>
        /// Linear search by asset path; returns the first match, or logs and returns null when
        /// nothing matches.
        /// </summary>
        private EnvItemPrototype GetPrototype(string assetPath)
        {
            for (int i = 0; i < itemPrototypes.Count; i++)
            {
                if (itemPrototypes[i].assetPath == assetPath)
                {
                    return itemPrototypes[i];
                }
            }

            LogError("Can't find prototype by assetPath : " + assetPath);

            return null;
        }

        /// <summary>
        /// Debug overlay that lists prototypes and terrain prototypes in the Show state with a
        /// count and their names; each label appears only when its count is above zero.
        /// </summary>
        void OnGUI()
        {
            int cnt = 0;
            string text = "ShowingInstancing: ";
            string debugInfo = string.Empty;
            for (int i = 0; i < itemPrototypes.Count; i++)
            {
                if (itemPrototypes[i].prototype != null && itemPrototypes[i].state == PrototypeState.Show)
                {
                    cnt++;
                    debugInfo += "    " + itemPrototypes[i].prototype.name + "\n";
                }
            }

            if (cnt > 0)
            {
                GUI.Label(new Rect(240, 100, 200, 500), text + cnt + "\n" + debugInfo);
            }

            text = "ShowingTerrain: ";
            debugInfo = string.Empty;
            cnt = 0;
            foreach (var terrain in this.terrainBlocks)
            {
                if (terrain.prototype.prototype != null && terrain.prototype.state == PrototypeState.Show)
                {
                    cnt++;
                    debugInfo += "    " + terrain.prototype.prototype.name + "\n";
                }
            }

            if (cnt > 0)
            {
                GUI.Label(new Rect(500, 100, 200, 500), text + cnt + "\n" + debugInfo);
            }
        }

        /// <summary>
        /// Flips the flag that LateUpdate checks before drawing.
        /// </summary>
        public void RenderingOnOff()
        {
            this.isRendering = !this.isRendering;
        }
    }
}
