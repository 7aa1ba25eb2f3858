// Part of the headless stand-in for the Unity engine: Text. Keeps its string and settings; its preferred size and mesh
// come from the font's fixed metrics (one quad per visible character, lines from the top left of the rect).
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] Font m_Font;
        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] FontStyle m_FontStyle;
        [SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] bool m_RichText = true;
        [SerializeField] bool m_BestFit;
        [SerializeField] int m_MaxSize = 40;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow;
        [SerializeField] float m_LineSpacing = 1f;

        protected Text() { useLegacyMeshGeneration = false; }

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (m_Text == value) return;
                m_Text = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }
        public Font font { get { return m_Font; } set { if (m_Font == value) return; m_Font = value; SetAllDirty(); } }
        public int fontSize { get { return m_FontSize; } set { if (m_FontSize == value) return; m_FontSize = value; SetVerticesDirty(); SetLayoutDirty(); } }
        public FontStyle fontStyle { get { return m_FontStyle; } set { m_FontStyle = value; SetVerticesDirty(); SetLayoutDirty(); } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; SetVerticesDirty(); } }
        public bool resizeTextForBestFit { get { return m_BestFit; } set { m_BestFit = value; SetVerticesDirty(); SetLayoutDirty(); } }
        public int resizeTextMaxSize { get { return m_MaxSize; } set { m_MaxSize = value; SetVerticesDirty(); } }
        public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; SetVerticesDirty(); SetLayoutDirty(); } }
        public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; SetVerticesDirty(); SetLayoutDirty(); } }
        /// <summary>
        /// Without a font material texture this stub gives null, whereas Unity falls back to the
        /// material's own texture.
        /// </summary>
        public override Texture mainTexture { get { return font != null && font.material != null ? font.material.mainTexture : null; } }

        /// <summary>
        /// Unity's Text marks everything dirty here, material included; this stub marks only
        /// vertices and layout.
        /// </summary>
        public void FontTextureChanged() { if (IsActive()) { SetVerticesDirty(); SetLayoutDirty(); } }

        string Visible() { return m_RichText ? Regex.Replace(m_Text, "<[^>]*>", "") : m_Text; }
        float LineHeight() { return m_FontSize * 1.15f * m_LineSpacing; }

        /// <summary>
        /// Unity's Text draws nothing without a font and lays out text through its generator. This
        /// stub emits quads from Font.Metrics even with no font set, ignores alignment and best
        /// fit, and breaks wrapped lines at any character rather than between words.
        /// </summary>
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            var r = GetPixelAdjustedRect();
            Color32 c = color;
            float x = r.xMin, top = r.yMax;
            foreach (var ch in Visible())
            {
                if (ch == '\n') { x = r.xMin; top -= LineHeight(); continue; }
                var info = Font.Metrics(ch, m_FontSize, m_FontStyle);
                if (m_HorizontalOverflow == HorizontalWrapMode.Wrap && x + info.advance > r.xMax && x > r.xMin) { x = r.xMin; top -= LineHeight(); }
                if (ch != ' ')
                {
                    int i = vh.currentVertCount;
                    float y0 = top - m_FontSize;
                    vh.AddVert(new Vector3(x + info.minX, y0 + info.minY), c, info.uvBottomLeft);
                    vh.AddVert(new Vector3(x + info.minX, y0 + info.maxY), c, info.uvTopLeft);
                    vh.AddVert(new Vector3(x + info.maxX, y0 + info.maxY), c, info.uvTopRight);
                    vh.AddVert(new Vector3(x + info.maxX, y0 + info.minY), c, info.uvBottomRight);
                    vh.AddTriangle(i, i + 1, i + 2);
                    vh.AddTriangle(i + 2, i + 3, i);
                }
                x += info.advance;
            }
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0; } }
        public virtual float preferredWidth
        {
            get
            {
                float best = 0, w = 0;
                foreach (var ch in Visible())
                {
                    if (ch == '\n') { best = Mathf.Max(best, w); w = 0; continue; }
                    w += Font.Metrics(ch, m_FontSize, m_FontStyle).advance;
                }
                return Mathf.Max(best, w);
            }
        }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float preferredHeight
        {
            get
            {
                float width = rectTransform.rect.width, w = 0;
                int lines = 1;
                foreach (var ch in Visible())
                {
                    if (ch == '\n') { lines++; w = 0; continue; }
                    float a = Font.Metrics(ch, m_FontSize, m_FontStyle).advance;
                    if (m_HorizontalOverflow == HorizontalWrapMode.Wrap && w + a > width && w > 0) { lines++; w = 0; }
                    w += a;
                }
                return lines * LineHeight();
            }
        }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }
    }
}
