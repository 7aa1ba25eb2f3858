// Part of the headless stand-in for the Unity engine: Mask (stencil masking, which headless only remembers) and
// RectMask2D (rect clipping of its IClippables, computed each frame before the canvases render).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Masking that differs from Unity in the Mask component: GetModifiedMaterial returns the base
    /// material unchanged. Unity's Mask returns a stencil-writing material while it is enabled, so
    /// here a Mask only dirties its graphic and maskables and filters raycasts.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour, ICanvasRaycastFilter, IMaterialModifier
    {
        Graphic m_Graphic;

        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }

        protected override void OnEnable() { base.OnEnable(); NotifyChildren(); }
        protected override void OnDisable() { base.OnDisable(); NotifyChildren(); }
        void NotifyChildren()
        {
            if (graphic != null) graphic.SetMaterialDirty();
            foreach (var m in GetComponentsInChildren<IMaskable>()) m.RecalculateMasking();
        }
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class RectMask2D : UIBehaviour, ICanvasRaycastFilter
    {
        static readonly List<RectMask2D> s_Masks = new List<RectMask2D>();

        static RectMask2D() { Canvas.Hook(); }
        readonly List<IClippable> m_ClipTargets = new List<IClippable>();

        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Rect canvasRect { get { return CanvasRect(rectTransform, GetComponentInParent<Canvas>()); } }

        public void AddClippable(IClippable clippable) { if (clippable != null && !m_ClipTargets.Contains(clippable)) m_ClipTargets.Add(clippable); }
        public void RemoveClippable(IClippable clippable)
        {
            if (clippable == null) return;
            clippable.SetClipRect(new Rect(), false);
            m_ClipTargets.Remove(clippable);
        }
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }

        public virtual void PerformClipping()
        {
            var clip = canvasRect;
            for (var t = transform.parent; t != null; t = t.parent)
            {
                var outer = t.GetComponent<RectMask2D>();
                if (outer == null || !outer.isActiveAndEnabled) continue;
                var o = outer.canvasRect;
                float x0 = Mathf.Max(clip.xMin, o.xMin), y0 = Mathf.Max(clip.yMin, o.yMin);
                clip = new Rect(x0, y0, Mathf.Min(clip.xMax, o.xMax) - x0, Mathf.Min(clip.yMax, o.yMax) - y0);
            }
            bool valid = clip.width > 0 && clip.height > 0;
            foreach (var c in m_ClipTargets.ToArray())
            {
                if (c == null || (c is Object o && o == null)) { m_ClipTargets.Remove(c); continue; }
                c.SetClipRect(clip, valid);
                c.Cull(clip, valid);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Masks.Add(this);
            foreach (var c in GetComponentsInChildren<IClippable>()) c.RecalculateClipping();
        }
        protected override void OnDisable()
        {
            base.OnDisable();
            s_Masks.Remove(this);
            foreach (var c in m_ClipTargets.ToArray()) RemoveClippable(c);
            foreach (var c in GetComponentsInChildren<IClippable>()) c.RecalculateClipping();
        }

        internal static RectMask2D FindFor(Transform t)
        {
            for (; t != null; t = t.parent) { var m = t.GetComponent<RectMask2D>(); if (m != null && m.isActiveAndEnabled) return m; }
            return null;
        }
        internal static void PerformAllClipping() { foreach (var m in s_Masks.ToArray()) if (m != null && m.isActiveAndEnabled) m.PerformClipping(); }

        // The rect of a RectTransform in the space of its root canvas.
        internal static Rect CanvasRect(RectTransform rt, Canvas canvas)
        {
            var corners = new Vector3[4];
            rt.GetWorldCorners(corners);
            var root = canvas != null ? canvas.rootCanvas.transform : null;
            if (root != null) for (int i = 0; i < 4; i++) corners[i] = root.InverseTransformPoint(corners[i]);
            float xMin = Mathf.Min(corners[0].x, corners[2].x), xMax = Mathf.Max(corners[0].x, corners[2].x);
            float yMin = Mathf.Min(corners[0].y, corners[2].y), yMax = Mathf.Max(corners[0].y, corners[2].y);
            return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
        }
    }
}
