/*
 * Renders a cached depth shadow map from the main light with an orthographic camera and publishes
 * it, with its matrix and scale, as global shader values. Each Update fits the camera to the
 * bounds of the chosen renderers in the light's local space, then captures according to
 * updateMode. A static count of enabled instances controls the global keyword. GSTerrainBlock
 * draws one mesh and loads or unloads its prototype through a small state machine.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace PriroTia
{
    [ExecuteInEditMode]
    public partial class GSShadowMapCollecter : MonoBehaviour
    {
        /// <summary>
        /// Renderers scans every scene Renderer visible to Camera.main. Instanced takes bounds from
        /// sceneRenderer and draws through a command buffer.
        /// </summary>
        public enum ShadowMode
        {
            Renderers,
            Instanced
        }

        /// <summary>
        /// Timer and TimerAndBounds use caputureInterval. Bounds captures only when the camera was
        /// refitted.
        /// </summary>
        public enum UpdateMode
        {
            EveryFrame,
            Timer,
            Bounds,
            TimerAndBounds
        }
        public SceneRendererBase sceneRenderer;
        public Light mainLight;
        public Camera lightCamera;
        public bool showLightCamera;

        public bool updateCameraEveryFrame;
        public ShadowMode shadowMode;
        public UpdateMode updateMode = UpdateMode.EveryFrame;

        /// <summary>
        /// -1 sets every bit, so all layers are included by default.
        /// </summary>
        public LayerMask layerMask = -1;
        /// <summary>
        /// The resolution of shadow map.
        /// </summary>
        public int shadowMapSize = 2048;
        public FilterMode filterMode = FilterMode.Bilinear;
        public RenderTexture rtShadowMap;
        /// <summary>
        /// The scale of the shadow map.
        /// </summary>
        public Vector3 renderBoundsScale = Vector3.one;
        /// <summary>
        /// The interval of every capture in seconds.
        /// </summary>
        public float caputureInterval = 1.0f;
        private RenderTexture rtBakeShadowMap;
        [Range(0, 2)]
        public float maxShadowIntensity = 1.0f;
        /// <summary>
        /// Added to the texel size in the w component of _GSShadowTexScale.
        /// </summary>
        public float shadowBias = 0.0f;
        [System.NonSerialized]
        public Bounds shadowMapBounds;
        [System.NonSerialized]
        public Bounds rendererBounds;

        private float caputureTimer = 0.0f;
        bool isUpdateShadow = false;
        List<Renderer> sceneRenderers = new List<Renderer>();

        public bool globalEnableCustomShadow = false;
        /// <summary>
        /// The number of enabled instances; the global keyword is turned off only when the last one
        /// disables.
        /// </summary>
        static int shadowCollecterCnt = 0;
        private RenderTexture CreateTarget()
        {
            // A square depth-only target with a 16-bit depth buffer, linear, clamped so lookups
            // outside the map don't wrap.
            var rt = new RenderTexture(shadowMapSize, shadowMapSize, 16, RenderTextureFormat.Depth, RenderTextureReadWrite.Linear);
            rt.name = "ShadowMapCache";
            rt.filterMode = filterMode;
            rt.wrapMode = TextureWrapMode.Clamp;
            rt.MarkRestoreExpected();
            rt.Create();
            return rt;
        }

        void OnEnable()
        {
            // OnEnable sets caputureTimer to the interval, so timer modes capture on the first
            // Update.
            shadowCollecterCnt++;
            EnableGSCustomShadow();
            if (sceneRenderer == null)
            {
                sceneRenderer = GetComponent<SceneRendererBase>();
            }
            CreateLightCamera();
            caputureTimer = caputureInterval;
        }
        void OnDisable()
        {
            shadowCollecterCnt--;
            if (shadowCollecterCnt == 0)
            {
                DisableGSCustomShadow();
            }
            if (rtShadowMap != null)
            {
                rtShadowMap.Release();
                // Destroy is only valid in play mode. In edit mode, where this component also
                // runs, DestroyImmediate is used.
                if (Application.isPlaying) Destroy(rtShadowMap); else DestroyImmediate(rtShadowMap);
                rtShadowMap = null;
            }
        }
        void CreateLightCamera()
        {
            if (mainLight != null)
            {
                // The camera object is shared by name, so every collector reuses one
                // ShadowMapCamera. Without mainLight nothing is set up, and Update then waits on
                // both mainLight and lightCamera.
                GameObject cameraGo = GameObject.Find("ShadowMapCamera");
                if (cameraGo == null)
                {
                    cameraGo = new GameObject();
                    if (!showLightCamera)
                    {
                        // DontSave keeps the generated camera out of saved scenes unless
                        // showLightCamera is set.
                        cameraGo.hideFlags = HideFlags.DontSave;
                    }
                    cameraGo.name = "ShadowMapCamera";
                    lightCamera = cameraGo.AddComponent<Camera>();
                }
                else
                {
                    lightCamera = cameraGo.GetComponent<Camera>();
                }
                lightCamera.transform.position = mainLight.transform.position;
                lightCamera.transform.rotation = mainLight.transform.rotation;
                lightCamera.transform.localScale = mainLight.transform.lossyScale;
                lightCamera.orthographic = true;
                // The camera stays disabled so it renders only when DoCapture calls it. The
                // transparent black clear gives empty texels a defined value.
                lightCamera.enabled = false;
                lightCamera.backgroundColor = new Color(0, 0, 0, 0);
                lightCamera.cullingMask = layerMask;
                lightCamera.clearFlags = CameraClearFlags.SolidColor;
                lightCamera.RemoveAllCommandBuffers();
            }
        }

        /// <summary>
        /// Fills cameraBounds with the renderers' extents in light space and returns false when
        /// there is nothing to fit: no Camera.main or no matching renderer in Renderers mode, and
        /// no sceneRenderer or an empty bounds list in Instanced mode.
        /// </summary>
        bool GetCameraBounds(Matrix4x4 lightWorldToLocalMatrix, out Bounds cameraBounds, int layerMask)
        {
            if (shadowMode == ShadowMode.Renderers)
            {
                // sceneRenderers is rebuilt with the renderers that pass both the layer test and
                // the IsBoundsInCamera test against the main camera's projection times view
                // matrix.
                sceneRenderers.Clear();
                if(Camera.main == null)
                {
                    cameraBounds = new Bounds();
                    return false;
                }
                var rendererList = new List<Renderer>();
                rendererList.AddRange(FindObjectsOfType<Renderer>());
                var rendererBoundsList = new List<Bounds>(rendererList.Count);
                var cameraMat = Camera.main.projectionMatrix * Camera.main.worldToCameraMatrix;
                for (int i = 0; i < rendererList.Count; i++)
                {
                    if (((1 << rendererList[i].gameObject.layer) & layerMask) > 0 && rendererList[i].bounds.IsBoundsInCamera(cameraMat))
                    {
                        rendererBoundsList.Add(rendererList[i].bounds);
                        sceneRenderers.Add(rendererList[i]);
                    }
                }
                if (rendererBoundsList.Count == 0)
                {
                    cameraBounds = new Bounds();
                    return false;
                }
                GetRenderersExtents(rendererBoundsList, lightWorldToLocalMatrix, out cameraBounds);
                return true;
            }
            else if(shadowMode == ShadowMode.Instanced)
            {
                if(sceneRenderer == null)
                {
                    PriroTiaUtil.LogImpt("Get scene renderer fail while render shadow map!");
                    cameraBounds = new Bounds();
                    return false;
                }
                List<Bounds> rendererBoundsList = sceneRenderer.GetRenderersBounds();
                if(rendererBoundsList.Count == 0)
                {
                    cameraBounds = new Bounds();
                    return false;
                }
                GetRenderersExtents(rendererBoundsList, lightWorldToLocalMatrix, out cameraBounds);
                return true;
            }
            PriroTiaUtil.LogImpt("Should not running here!");
            cameraBounds = new Bounds();
            return false;
        }

        bool UpdateShadowCameraPos()
        {
            PriroTiaUtil.ProfileBegin("UpdateShadowCamera");
            int layerMask = lightCamera.cullingMask;
            var getBounds = GetCameraBounds(mainLight.transform.worldToLocalMatrix, out rendererBounds, layerMask);
            // Moves the centre back by the depth half-extent, so a camera placed there with far =
            // 2 * extents.z spans the whole box. For example, centre z 10 and extents z 5 give a
            // camera at z 5 covering 5..15.
            rendererBounds.center += new Vector3(0, 0, -rendererBounds.extents.z);
            // Not update
            if (!getBounds || ((!updateCameraEveryFrame) && (shadowMapBounds.IsBoundsContainsBounds(rendererBounds))))
            {
                PriroTiaUtil.ProfileEnd();
                return false;
            }

            var camPos = mainLight.transform.position;
            var shadowCamera = lightCamera;
            shadowCamera.transform.position = mainLight.transform.position;
            shadowCamera.transform.rotation = mainLight.transform.rotation;
            shadowCamera.transform.LookAt(shadowCamera.transform.position + shadowCamera.transform.forward, shadowCamera.transform.up);
            Bounds b = new Bounds();
            b.extents = rendererBounds.extents * renderBoundsScale.x;

            b.center = rendererBounds.center;
            shadowMapBounds = b;
            // The camera still has the light's position and rotation here, so TransformPoint maps
            // the light-space centre to world space.
            shadowCamera.transform.position = shadowCamera.transform.TransformPoint(b.center);
            shadowCamera.nearClipPlane = 0;
            shadowCamera.farClipPlane = b.extents.z * 2;
            // With extents x 20 and y 10, the aspect is 2 and the orthographic size is 10, so the
            // view covers 40 by 20 units.
            shadowCamera.aspect = b.extents.x / b.extents.y;
            shadowCamera.orthographicSize = b.extents.y;
            float scaleX = b.extents.x; float scaleY = b.extents.y; float farSize = b.extents.z;
            var shadowCamPos = mainLight.transform.localToWorldMatrix * new Vector4(b.center.x, b.center.y, b.center.z, 1);

            // The z scale of -1 flips depth, because Unity view space looks down -z.
            viewMatrix = Matrix4x4.TRS(shadowCamPos, mainLight.transform.rotation, new Vector3(1, 1, -1)).inverse;
            projectMatrix = Matrix4x4.Ortho(-scaleX, scaleX, -scaleY, scaleY, 0, b.extents.z * 2);
            PriroTiaUtil.ProfileEnd();
            return true;
        }

        Matrix4x4 viewMatrix;
        Matrix4x4 projectMatrix;
        public void EnableGSCustomShadow()
        {
            Shader.EnableKeyword("_GS_CUSTOM_SHADOW");
            isUpdateShadow = true;
        }
        public void DisableGSCustomShadow()
        {
            Shader.DisableKeyword("_GS_CUSTOM_SHADOW");
            isUpdateShadow = false;
        }

        Shader depthShader;
        Material shadowMat;
        RenderTargetIdentifier cbRT;
        Material copyMat;
        void DoCapture()
        {
            PriroTiaUtil.ProfileBegin("CaptureShadowMap");
            // Packs the map's world width (x), height (y), depth range (z) and texel size plus
            // shadowBias (w). At 2048 the texel size is 1/2048, about 0.00049.
            var shadowTexScale = Vector4.zero;
            shadowTexScale.y = lightCamera.orthographicSize * 2;
            shadowTexScale.x = lightCamera.aspect * shadowTexScale.y;
            shadowTexScale.z = lightCamera.farClipPlane;
            shadowTexScale.w = 1.0f / (float)shadowMapSize + shadowBias;
            if (rtShadowMap == null)
            {
                // The target is created on first capture, or again after OnDisable released it,
                // and registered globally as _GSShadowMapTex.
                rtShadowMap = CreateTarget();
                rtShadowMap.SetGlobalShaderProperty("_GSShadowMapTex");
                cbRT = new RenderTargetIdentifier(rtShadowMap);
            }
            rtShadowMap.DiscardContents();
            if(depthShader == null)
            {
                // The depth shader and its instancing material are loaded once through
                // BGObjectPoolManager and kept for later captures.
                depthShader = BGObjectPoolManager.Instance.LoadAsset<Shader>("RawAsset/Shaders/PriroTia/Hidden/GSRenderDepth.shader");
                shadowMat = new Material(depthShader);
                shadowMat.enableInstancing = true;
            }
            if(shadowMode == ShadowMode.Instanced)
            {
                // Instanced capture needs sceneRenderer to be a GSSceneObjectInstancingRenderer.
                // For any other type nothing is drawn, but the globals below are still set.
                var sceneRendererInstancing = sceneRenderer as GSSceneObjectInstancingRenderer;
                if (sceneRendererInstancing != null)
                {
                    PriroTiaUtil.ProfileBegin("ShadowCamera.Render");
                    // The buffer clears colour and depth (to 1) and then adds the instanced draws.
                    // Earlier buffers are removed first, so only this one is attached after
                    // forward opaque.
                    CommandBuffer cb = new CommandBuffer();
                    cb.name = "ShadowmapCache";
                    cb.SetRenderTarget(new RenderTargetIdentifier(rtShadowMap));
                    cb.ClearRenderTarget(true, true, Color.clear, 1);
                    cb = sceneRendererInstancing.DrawShadowMapCB(cb);
                    lightCamera.RemoveAllCommandBuffers();
                    lightCamera.AddCommandBuffer(CameraEvent.AfterForwardOpaque, cb);
                    lightCamera.RenderWithShader(depthShader, null);
                    PriroTiaUtil.ProfileEnd();
                }
            }
            else if(shadowMode == ShadowMode.Renderers)
            {
                PriroTiaUtil.ProfileBegin("ShadowCamera.Render");
                rtShadowMap.DiscardContents();
                lightCamera.targetTexture = rtShadowMap;
                // An empty replacement tag renders every object in the culling mask with the depth
                // shader into rtShadowMap.
                lightCamera.RenderWithShader(depthShader, string.Empty);
                lightCamera.Render();
                PriroTiaUtil.ProfileEnd();
            }
            // The matrix published is the camera transform's worldToLocal, not the viewMatrix
            // field.
            var viewMatrix = lightCamera.transform.worldToLocalMatrix;
            Shader.SetGlobalMatrix("_GSLightMatrix", viewMatrix);
            Shader.SetGlobalTexture("_GSShadowMapTex", rtShadowMap);
            Shader.SetGlobalFloat("_GSMaxShadowIntensity", maxShadowIntensity);
            Shader.SetGlobalVector("_GSShadowTexScale", shadowTexScale);
            PriroTiaUtil.ProfileEnd();
        }

        void UpdateLightCamera()
        {
            lightCamera.cullingMask = layerMask;
        }
        void Update()
        {
            if (!isUpdateShadow)
                return;
            if (mainLight == null)
                return;
            if (lightCamera == null)
                return;
            bool isCapture = false;
            // The camera refit runs every frame whatever the mode. In Renderers mode this means a
            // scene-wide renderer scan every frame.
            bool isCameraUpdated = UpdateShadowCameraPos();
            switch (updateMode)
            {
                case UpdateMode.EveryFrame:
                    isCapture = true;
                    break;
                case UpdateMode.Timer:
                    caputureTimer += Time.deltaTime;
                    // With a 1 s interval and about 0.016 s frames, a capture happens roughly
                    // every 63 frames. The timer restarts at 0 after each capture.
                    isCapture = caputureTimer >= caputureInterval;
                    break;
                case UpdateMode.Bounds:
                    isCapture = isCameraUpdated;
                    break;
                case UpdateMode.TimerAndBounds:
                    caputureTimer += Time.deltaTime;
                    isCapture = caputureTimer >= caputureInterval || isCameraUpdated;
                    break;
            }
            if (isCapture)
            {
                caputureTimer = 0.0f;
                DoCapture();
            }
        }

        /// <summary>
        /// Writes the 8 corners of b, optionally transformed by mat, into points, which must hold
        /// at least 8 entries. The order runs k fastest, so index 0 is (-x,-y,-z) and index 1 is
        /// (-x,-y,+z).
        /// </summary>
        void GetBoundsPoints(Bounds b, Vector3[] points, Matrix4x4? mat = null)
        {
            var spaceMat = mat == null ? Matrix4x4.identity : mat.Value;
            var pointIdx = 0;
            for (int i = -1; i <= 1; i += 2)
            {
                for (int j = -1; j <= 1; j += 2)
                {
                    for (int k = -1; k <= 1; k += 2)
                    {
                        var p = b.extents;
                        p.x *= i; p.y *= j; p.z *= k;
                        p += b.center;
                        p = spaceMat.MultiplyPoint(p);
                        points[pointIdx++] = p;
                    }
                }
            }
        }
    }
    [System.Serializable]
    public class GSTerrainBlock : ISceneObject
    {
        public string name;
        public EnvItemInstanceProperty property;
        public EnvItemPrototype prototype;
        [SerializeField]
        private Bounds _bounds;
        public Bounds bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;
            }
        }
        /// <summary>
        /// Showing and hiding only set the flag that UpdateItem reads. Loading and unloading happen
        /// there.
        /// </summary>
        public bool OnShow(Transform parent)
        {
            isShowing = true;
            return true;
        }
        public void OnHide()
        {
            isShowing = false;
        }
        bool isShowing;
        public void OnDrawTerrainBlock(Camera camera, Matrix4x4 cameraMat, bool castShadow, bool receiveShadow)
        {
            // Only a loaded prototype with a mesh and at least one material is drawn, using
            // material 0 and submesh 0.
            if (prototype.state != PrototypeState.Show)
                return;
            if (prototype.mesh == null || prototype.materials == null || prototype.materials.Length == 0)
                return;

            Graphics.DrawMesh(prototype.mesh, property.trsMatrix, prototype.materials[0], prototype.layer, camera, 0, null,
            castShadow, receiveShadow);
        }
        AsyncLoadEnvPrototypeRequest loadRequest;
        /// <summary>
        /// Advances the prototype at most one state per call: Idle starts an async load when
        /// showing, and Loading copies the result once UpdateAsyncLoad returns false. Show counts
        /// time while hidden and moves to Unload after deleteDelay, for example after more than 5 s
        /// of hidden updates with deleteDelay 5. Unload either returns to Show, if the block is
        /// shown again, or clears the references, unloads the asset and goes back to Idle.
        /// </summary>
        public void UpdateItem(float deleteDelay, float deltaTime)
        {
            if (prototype.state == PrototypeState.Idle)
            {
                if (isShowing)
                {
                    loadRequest = new AsyncLoadEnvPrototypeRequest(prototype.assetPath);
                    prototype.state = PrototypeState.Loading;
                }
            }
            else if (prototype.state == PrototypeState.Loading)
            {
                if (!loadRequest.UpdateAsyncLoad())
                {
                    loadRequest.GetLoadedPrototype(prototype);
                    prototype.state = PrototypeState.Show;
                    loadRequest = null;
                    deleteTimer = 0.0f;
                }
                else
                {
                    return;
                }
            }
            else if (prototype.state == PrototypeState.Show)
            {
                if (!isShowing)
                {
                    deleteTimer += deltaTime;
                    if (deleteTimer > deleteDelay)
                    {
                        prototype.state = PrototypeState.Unload;
                    }
                }
                else
                {
                    deleteTimer = 0.0f;
                }
            }
            else if (prototype.state == PrototypeState.Unload)
            {
                if (isShowing)
                {
                    prototype.state = PrototypeState.Show;
                }
                else
                {
                    prototype.prototype = null;
                    prototype.mesh = null;
                    prototype.materials = null;
                    BGObjectPoolManager.Instance.UnloadAsset(prototype.assetPath);
                    prototype.state = PrototypeState.Idle;
                }
            }
        }
        float deleteTimer;
    }
}
