// Part of the headless stand-in for the Unity engine: Graphic, the base of the UI's drawn elements. Nothing is drawn:
// a dirty graphic builds its mesh (OnPopulateMesh, then the mesh modifiers) once a frame before the canvases render,
// and hands it, with its material, to the CanvasRenderer, which keeps them. CrossFadeColor tweens the renderer's colour.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

    public interface ICanvasElement
    {
        void Rebuild(CanvasUpdate executing);
        Transform transform { get; }
    }
    public interface IMaterialModifier { Material GetModifiedMaterial(Material baseMaterial); }
    public interface IMeshModifier { void ModifyMesh(VertexHelper verts); }

    [RequireComponent(typeof(RectTransform)), RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour, ICanvasElement
    {
        static readonly HashSet<Graphic> s_Dirty = new HashSet<Graphic>();

        static Graphic() { Canvas.Hook(); }
        static Material s_DefaultUI;

        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        bool m_VertsDirty, m_MaterialDirty;
        IEnumerator m_ColorTween;

        protected bool useLegacyMeshGeneration { get; set; } = true;

        public static Material defaultGraphicMaterial { get { return s_DefaultUI ?? (s_DefaultUI = new Material(Shader.Find("UI/Default"))); } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas
        {
            get
            {
                for (var t = transform; t != null; t = t.parent) { var c = t.GetComponent<Canvas>(); if (c != null && c.isActiveAndEnabled) return c; }
                return null;
            }
        }
        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>(); } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { if (m_Material == value) return; m_Material = value; SetMaterialDirty(); } }
        public virtual Material materialForRendering
        {
            get
            {
                var m = material;
                foreach (var c in GetComponents<IMaterialModifier>()) if (!(c is Behaviour b) || b.enabled) m = c.GetModifiedMaterial(m);
                return m;
            }
        }
        /// <summary>
        /// Unity's Graphic gives the built-in white texture here; this stub gives null, so graphics
        /// without their own texture report none.
        /// </summary>
        public virtual Texture mainTexture { get { return null; } }

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        public virtual void SetLayoutDirty() { if (IsActive()) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }
        public virtual void SetVerticesDirty() { if (!IsActive()) return; m_VertsDirty = true; MarkDirty(); }
        public virtual void SetMaterialDirty() { if (!IsActive()) return; m_MaterialDirty = true; MarkDirty(); }
        void MarkDirty() { s_Dirty.Add(this); }

        // Rebuilds the graphics marked dirty this frame (the pre-render step of Unity's canvas update).
        internal static void RebuildDirty()
        {
            var l = new List<Graphic>(s_Dirty);
            s_Dirty.Clear();
            foreach (var g in l) if (g != null && g.IsActive()) g.Rebuild(CanvasUpdate.PreRender);
        }

        public virtual void Rebuild(CanvasUpdate update)
        {
            if (update != CanvasUpdate.PreRender || canvasRenderer == null) return;
            if (m_VertsDirty) { UpdateGeometry(); m_VertsDirty = false; }
            if (m_MaterialDirty) { UpdateMaterial(); m_MaterialDirty = false; }
        }
        /// <summary>
        /// Only the material is handed on; Unity's Graphic also sets the renderer's material count
        /// to 1 and passes mainTexture with SetTexture.
        /// </summary>
        protected virtual void UpdateMaterial() { canvasRenderer.SetMaterial(materialForRendering, 0); }
        protected virtual void UpdateGeometry()
        {
            var vh = new VertexHelper();
            var r = rectTransform.rect;
            if (r.width >= 0 && r.height >= 0) OnPopulateMesh(vh);
            foreach (var c in GetComponents<IMeshModifier>()) if (!(c is Behaviour b) || b.enabled) c.ModifyMesh(vh);
            vh.CopyTo(canvasRenderer);
        }
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            var r = GetPixelAdjustedRect();
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        protected override void OnEnable() { base.OnEnable(); SetAllDirty(); }
        protected override void OnDisable() { s_Dirty.Remove(this); if (canvasRenderer != null) canvasRenderer.Clear(); base.OnDisable(); }
        protected override void OnRectTransformDimensionsChange() { SetVerticesDirty(); }

        public virtual void SetNativeSize() { }
        /// <summary>
        /// This always returns the plain rect, and PixelAdjustPoint below returns the point
        /// unchanged, where Unity snaps both to pixels when the canvas is pixel perfect and not in
        /// world space.
        /// </summary>
        public Rect GetPixelAdjustedRect() { return rectTransform.rect; }
        public Vector2 PixelAdjustPoint(Vector2 point) { return point; }

        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled) return false;
            bool ignoreParentGroups = false;
            // Unity stops climbing after the first transform that holds a Canvas with override
            // sorting, so filters above it are not asked; this loop goes on to the root and only
            // skips such a canvas component.
            for (var t = transform; t != null; t = t.parent)
            {
                foreach (var c in t.GetComponents<Component>())
                {
                    if (c is Canvas cv && cv.overrideSorting && t != transform) continue;
                    if (!(c is ICanvasRaycastFilter filter)) continue;
                    if (c is Behaviour b && !b.enabled) continue;
                    if (c is CanvasGroup g)
                    {
                        if (ignoreParentGroups) continue;
                        if (g.ignoreParentGroups) ignoreParentGroups = true;
                    }
                    if (!filter.IsRaycastLocationValid(sp, eventCamera)) return false;
                }
            }
            return true;
        }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true); }
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            var cr = canvasRenderer;
            if (cr == null || (!useRGB && !useAlpha)) return;
            if (m_ColorTween != null) { StopCoroutine(m_ColorTween); m_ColorTween = null; }
            Color start = cr.GetColor();
            if (start.Equals(targetColor)) return;
            if (!useRGB) targetColor = new Color(start.r, start.g, start.b, targetColor.a);
            else if (!useAlpha) targetColor = new Color(targetColor.r, targetColor.g, targetColor.b, start.a);
            if (duration <= 0f || !gameObject.activeInHierarchy) { cr.SetColor(targetColor); return; }
            m_ColorTween = ColorTween(cr, start, targetColor, duration, ignoreTimeScale);
            StartCoroutine(m_ColorTween);
        }
        IEnumerator ColorTween(CanvasRenderer cr, Color from, Color to, float duration, bool ignoreTimeScale)
        {
            float elapsed = 0f;
            while (elapsed < duration)
            {
                elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                cr.SetColor(Color.Lerp(from, to, Mathf.Clamp01(elapsed / duration)));
                yield return null;
            }
            m_ColorTween = null;
        }
    }
}
