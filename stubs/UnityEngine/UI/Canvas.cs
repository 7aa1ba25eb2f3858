// Part of the headless stand-in for the Unity engine: Canvas, CanvasGroup, CanvasRenderer and RenderMode.
// Nothing is drawn. At each frame's end (HeadlessPlayer.onFrameEnd) the canvas update sizes the root canvases to the
// screen, as Unity's canvas does, lays out the layout groups, clips to the rect masks, rebuilds the changed graphics,
// and then raises Canvas.willRenderCanvases.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        public static event WillRenderCanvases willRenderCanvases;

        static Canvas() { HeadlessPlayer.onFrameEnd += ForceUpdateCanvases; }
        Canvas() { }
        /// <summary>Makes sure the canvas update runs at each frame's end (the UI parts that need it call this).</summary>
        internal static void Hook() { }

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public float referencePixelsPerUnit { get; set; } = 100f;
        float m_ScaleFactor = 1f;
        public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = value > 0 ? value : m_ScaleFactor; } }
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (var t = transform.parent; t != null; t = t.parent) { var c = t.GetComponent<Canvas>(); if (c != null && c.enabled) root = c; }
                return root;
            }
        }

        /// <summary>Lays the root canvases out on the screen, runs the layout, clipping and graphic rebuilds, then raises willRenderCanvases.</summary>
        public static void ForceUpdateCanvases()
        {
            foreach (var c in FindObjectsOfType<Canvas>()) if (c.isActiveAndEnabled && c.isRootCanvas) c.FitToScreen();
            UI.LayoutGroup.RebuildAll(null);
            UI.RectMask2D.PerformAllClipping();
            UI.Graphic.RebuildDirty();
            willRenderCanvases?.Invoke();
        }

        // A screen-space root canvas covers the screen: its size is the screen over the scale factor, and it sits on the
        // screen (overlay) or at planeDistance before its camera.
        void FitToScreen()
        {
            var rt = transform as RectTransform;
            if (rt == null || renderMode == RenderMode.WorldSpace) return;
            var size = new Vector2(Screen.width, Screen.height) / m_ScaleFactor;
            if (rt.sizeDelta != size || rt.anchorMin != Vector2.zero || rt.anchorMax != Vector2.zero)
            {
                rt.anchorMin = rt.anchorMax = Vector2.zero;
                rt.sizeDelta = size;
            }
            if (rt.pivot != new Vector2(0.5f, 0.5f)) rt.pivot = new Vector2(0.5f, 0.5f);
            var cam = worldCamera;
            if (renderMode == RenderMode.ScreenSpaceOverlay || cam == null)
            {
                rt.localRotation = Quaternion.identity;
                rt.localScale = Vector3.one * m_ScaleFactor;
                rt.localPosition = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
                return;
            }
            float d = planeDistance;
            float h = cam.orthographic ? cam.orthographicSize * 2f : 2f * d * (float)System.Math.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float s = Screen.height > 0 ? h / Screen.height * m_ScaleFactor : 1f;
            var ct = cam.transform;
            rt.position = ct.position + ct.forward * d;
            rt.rotation = ct.rotation;
            rt.localScale = new Vector3(s, s, s);
        }
    }

    public sealed class CanvasGroup : Behaviour, ICanvasRaycastFilter
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return blocksRaycasts; }
    }

    /// <summary>Keeps what a Graphic hands to it: colour, material, the vertices of its mesh, the clip rect and culling.</summary>
    public sealed class CanvasRenderer : Component
    {
        Color m_Color = Color.white;
        internal readonly List<UI.UIVertex> m_Vertices = new List<UI.UIVertex>();
        internal readonly List<int> m_Indices = new List<int>();
        Material m_Material;

        public bool cull { get; set; }
        public Rect clipRect { get; private set; }
        public bool hasRectClipping { get; private set; }

        public void SetColor(Color color) { m_Color = color; }
        public Color GetColor() { return m_Color; }
        public void SetAlpha(float alpha) { m_Color.a = alpha; }
        public void SetMaterial(Material material, int index) { m_Material = material; }
        public Material GetMaterial() { return m_Material; }
        public void EnableRectClipping(Rect rect) { clipRect = rect; hasRectClipping = true; }
        public void DisableRectClipping() { hasRectClipping = false; }
        public void Clear() { m_Vertices.Clear(); m_Indices.Clear(); }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }
}
