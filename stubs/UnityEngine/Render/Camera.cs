// Headless stand-in for the Unity engine: Camera. Nothing is rendered; it keeps its settings and does the real
// projection maths (world <-> screen/viewport, rays) from its transform, field of view or orthographic size, aspect and Screen size.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public class Camera : Behaviour
    {
        float? m_Aspect;
        Matrix4x4? m_Projection, m_WorldToCamera;
        List<KeyValuePair<CameraEvent, CommandBuffer>> m_Buffers = new List<KeyValuePair<CameraEvent, CommandBuffer>>();  // a list: Instantiate gives a copy its own

        public static Camera main
        {
            get { foreach (Camera c in FindObjectsOfType(typeof(Camera))) if (c.CompareTag("MainCamera")) return c; return null; }
        }
        public static Camera current { get; internal set; }
        public static Camera[] allCameras { get { return System.Array.ConvertAll(FindObjectsOfType(typeof(Camera)), o => (Camera)o); } }

        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool allowHDR { get; set; }
        public bool allowMSAA { get; set; } = true;
        public bool useOcclusionCulling { get; set; } = true;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height;
                return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h);
            }
            set { float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height; rect = new Rect(value.x / w, value.y / h, value.width / w, value.height / h); }
        }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        public float aspect { get { return m_Aspect ?? (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); } set { m_Aspect = value; } }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_Projection.HasValue) return m_Projection.Value;
                if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
                float h = orthographicSize, w = h * aspect;
                return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
            }
            set { m_Projection = value; }
        }
        public void ResetProjectionMatrix() { m_Projection = null; }
        public Matrix4x4 worldToCameraMatrix
        {
            get { return m_WorldToCamera ?? Matrix4x4.Scale(new Vector3(1, 1, -1)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
            set { m_WorldToCamera = value; }
        }
        public void ResetWorldToCameraMatrix() { m_WorldToCamera = null; }
        public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var v = worldToCameraMatrix.MultiplyPoint3x4(position);
            var c = projectionMatrix * new Vector4(v.x, v.y, v.z, 1f);
            float w = c.w != 0f ? c.w : 1e-6f;
            return new Vector3((c.x / w + 1f) * 0.5f, (c.y / w + 1f) * 0.5f, -v.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            // depth position.z (distance along the view axis) -> its normalized device z, then unproject
            var c = projectionMatrix * new Vector4(0f, 0f, -position.z, 1f);
            var ndc = new Vector4(position.x * 2f - 1f, position.y * 2f - 1f, c.w != 0f ? c.z / c.w : 0f, 1f);
            var p = (projectionMatrix * worldToCameraMatrix).inverse * ndc;
            return new Vector3(p.x / p.w, p.y / p.w, p.z / p.w);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }
        public Ray ViewportPointToRay(Vector3 position)
        {
            var a = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            var b = ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(a, b - a);
        }
        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

        RenderTexture m_Source;
        /// <summary>Draws nothing; runs the camera's scripts' render messages as Unity does around a render.</summary>
        public void Render()
        {
            current = this;
            // OnRenderImage receives this texture as its source, but nothing is ever drawn into
            // it. It also keeps the pixel size of the first Render even after the screen or rect
            // changes. In Unity the source holds the frame just rendered, at the current size.
            m_Source = m_Source ?? new RenderTexture(pixelWidth, pixelHeight, 24);
            foreach (var b in GetComponents<MonoBehaviour>())
            {
                if (!b.isActiveAndEnabled) continue;
                HeadlessPlayer.CallMessage(b, "OnPreRender", null);
                var m = b.GetType().GetMethod("OnRenderImage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (m != null)
                    try { m.Invoke(b, new object[] { m_Source, targetTexture }); }
                    catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); }
                HeadlessPlayer.CallMessage(b, "OnPostRender", null);
            }
            current = null;
        }
        // Each frame, after the scripts' updates, the enabled cameras render in depth order.
#pragma warning disable CA2255 // the stand-in hooks itself in when the engine assembly loads
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void HookFrame()
        {
            HeadlessPlayer.onFrameEnd += () =>
            {
                var cams = allCameras;
                System.Array.Sort(cams, (a, b) => a.depth.CompareTo(b.depth));
                foreach (var c in cams) if (c) c.Render();
            };
        }
#pragma warning restore CA2255
        /// <summary>
        /// Does nothing in this stub: no script messages are sent and nothing is recorded, whereas
        /// Unity renders the camera once with the replacement shader.
        /// </summary>
        public void RenderWithShader(Shader shader, string replacementTag) { }

        /// <summary>
        /// Buffers are only stored for GetCommandBuffers and never run when Render is called; Unity
        /// executes each attached buffer at its camera event during every render of the camera.
        /// </summary>
        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer) { m_Buffers.Add(new KeyValuePair<CameraEvent, CommandBuffer>(evt, buffer)); }
        public void RemoveAllCommandBuffers() { m_Buffers.Clear(); }
        public CommandBuffer[] GetCommandBuffers(CameraEvent evt) { return m_Buffers.FindAll(b => b.Key == evt).ConvertAll(b => b.Value).ToArray(); }
    }
}
