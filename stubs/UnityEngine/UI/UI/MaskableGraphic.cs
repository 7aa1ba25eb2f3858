// Part of the headless stand-in for the Unity engine: MaskableGraphic and the clipping interfaces. A graphic under a
// RectMask2D registers with it; each frame the mask hands its rect (in root canvas space) to its clippables, and a
// graphic wholly outside it is culled.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// Maskable graphics that differ from Unity in masking. GetModifiedMaterial returns the base
    /// material unchanged, so a graphic under a Mask gets no stencil-testing material as it would
    /// in Unity. RectMask2D clipping and culling still apply.
    /// </summary>
    public interface IClippable
    {
        GameObject gameObject { get; }
        RectTransform rectTransform { get; }
        void RecalculateClipping();
        void Cull(Rect clipRect, bool validRect);
        void SetClipRect(Rect value, bool validRect);
    }
    public interface IMaskable { void RecalculateMasking(); }

    public abstract class MaskableGraphic : Graphic, IClippable, IMaskable, IMaterialModifier
    {
        [SerializeField] bool m_Maskable = true;
        [NonSerialized] protected bool m_ShouldRecalculateStencil = true;
        [NonSerialized] protected Material m_MaskMaterial;
        [NonSerialized] RectMask2D m_ParentMask;

        public bool maskable { get { return m_Maskable; } set { if (value == m_Maskable) return; m_Maskable = value; m_ShouldRecalculateStencil = true; SetMaterialDirty(); } }

        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }

        public virtual void Cull(Rect clipRect, bool validRect)
        {
            var r = RectMask2D.CanvasRect(rectTransform, canvas);
            bool cull = !validRect || !(r.xMax > clipRect.xMin && r.xMin < clipRect.xMax && r.yMax > clipRect.yMin && r.yMin < clipRect.yMax);
            var cr = canvasRenderer;
            if (cr == null || cr.cull == cull) return;
            cr.cull = cull;
            SetVerticesDirty();
        }
        public virtual void SetClipRect(Rect clipRect, bool validRect)
        {
            if (validRect) canvasRenderer.EnableRectClipping(clipRect);
            else canvasRenderer.DisableRectClipping();
        }
        public virtual void RecalculateClipping()
        {
            var mask = maskable && isActiveAndEnabled ? RectMask2D.FindFor(transform) : null;
            if (m_ParentMask != null && mask != m_ParentMask) m_ParentMask.RemoveClippable(this);
            if (mask != null) mask.AddClippable(this);
            m_ParentMask = mask;
        }
        public virtual void RecalculateMasking() { m_ShouldRecalculateStencil = true; SetMaterialDirty(); }

        protected override void OnEnable() { base.OnEnable(); m_ShouldRecalculateStencil = true; RecalculateClipping(); }
        protected override void OnDisable()
        {
            base.OnDisable();
            if (m_ParentMask != null) m_ParentMask.RemoveClippable(this);
            m_ParentMask = null;
        }
        protected override void OnTransformParentChanged() { base.OnTransformParentChanged(); if (isActiveAndEnabled) RecalculateClipping(); }
    }
}
