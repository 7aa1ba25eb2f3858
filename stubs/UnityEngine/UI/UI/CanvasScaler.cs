// Part of the headless stand-in for the Unity engine: CanvasScaler, which sets its root canvas's scale factor from the
// screen size each frame, as Unity's does.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas)), ExecuteAlways, DisallowMultipleComponent]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        [SerializeField] protected ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
        [SerializeField] protected float m_ReferencePixelsPerUnit = 100;
        [SerializeField] protected float m_ScaleFactor = 1;
        [SerializeField] protected Vector2 m_ReferenceResolution = new Vector2(800, 600);
        [SerializeField] protected ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        [SerializeField] protected float m_MatchWidthOrHeight = 0;

        public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
        public float referencePixelsPerUnit { get { return m_ReferencePixelsPerUnit; } set { m_ReferencePixelsPerUnit = value; } }
        public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = Mathf.Max(0.01f, value); } }
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; } }

        protected override void OnEnable() { base.OnEnable(); Handle(); }
        /// <summary>
        /// Only the scale factor is reset; Unity's CanvasScaler also sets the canvas's reference
        /// pixels per unit back to 100.
        /// </summary>
        protected override void OnDisable() { var c = GetComponent<Canvas>(); if (c != null) c.scaleFactor = 1; base.OnDisable(); }
        protected virtual void Update() { Handle(); }

        protected virtual void Handle()
        {
            var canvas = GetComponent<Canvas>();
            // World-space canvases are left alone, where Unity sets their dynamic pixels per unit,
            // and constant physical size keeps the stored factor, where Unity scales by screen
            // dpi.
            if (canvas == null || !canvas.isRootCanvas || canvas.renderMode == RenderMode.WorldSpace) return;
            float s = m_ScaleFactor;
            if (m_UiScaleMode == ScaleMode.ScaleWithScreenSize && m_ReferenceResolution.x > 0 && m_ReferenceResolution.y > 0)
            {
                var screen = new Vector2(Screen.width, Screen.height);
                switch (m_ScreenMatchMode)
                {
                    case ScreenMatchMode.Expand: s = Mathf.Min(screen.x / m_ReferenceResolution.x, screen.y / m_ReferenceResolution.y); break;
                    case ScreenMatchMode.Shrink: s = Mathf.Max(screen.x / m_ReferenceResolution.x, screen.y / m_ReferenceResolution.y); break;
                    default:
                        float logW = Mathf.Log(screen.x / m_ReferenceResolution.x, 2), logH = Mathf.Log(screen.y / m_ReferenceResolution.y, 2);
                        s = Mathf.Pow(2, Mathf.Lerp(logW, logH, m_MatchWidthOrHeight));
                        break;
                }
            }
            canvas.scaleFactor = s;
            canvas.referencePixelsPerUnit = m_ReferencePixelsPerUnit;
        }
    }
}
