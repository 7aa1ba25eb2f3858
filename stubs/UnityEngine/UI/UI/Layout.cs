// Part of the headless stand-in for the Unity engine: the auto layout (ILayoutElement, LayoutElement, LayoutUtility,
// the horizontal, vertical and grid layout groups and LayoutRebuilder). Every enabled layout group lays its children
// out again at each canvas update, inner groups first, so no change notifications are needed.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Auto layout for Unity-style UI that differs from Unity in several ways. Every enabled layout
    /// group rebuilds at each canvas update, not only roots marked dirty. Groups report no flexible
    /// size. Horizontal, vertical and grid groups size their children by simpler rules than
    /// Unity's.
    /// </summary>
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }
    public interface ILayoutIgnorer { bool ignoreLayout { get; } }

    public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        [SerializeField] bool m_IgnoreLayout;
        [SerializeField] float m_MinWidth = -1, m_MinHeight = -1, m_PreferredWidth = -1, m_PreferredHeight = -1, m_FlexibleWidth = -1, m_FlexibleHeight = -1;
        [SerializeField] int m_LayoutPriority = 1;

        public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
        public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
        public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
        public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
        public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
        public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
        public virtual int layoutPriority { get { return m_LayoutPriority; } set { m_LayoutPriority = value; } }
    }

    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
        public static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }
        public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0); }
        public static float GetPreferredWidth(RectTransform rect) { return Mathf.Max(GetLayoutProperty(rect, e => e.minWidth, 0), GetLayoutProperty(rect, e => e.preferredWidth, 0)); }
        public static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0); }
        public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0); }
        public static float GetPreferredHeight(RectTransform rect) { return Mathf.Max(GetLayoutProperty(rect, e => e.minHeight, 0), GetLayoutProperty(rect, e => e.preferredHeight, 0)); }
        public static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0); }

        // The value of the enabled layout element with the highest priority that sets it (a negative value is unset).
        public static float GetLayoutProperty(RectTransform rect, System.Func<ILayoutElement, float> property, float defaultValue)
        {
            if (rect == null) return 0;
            float value = defaultValue;
            int priority = int.MinValue;
            foreach (var e in rect.GetComponents<ILayoutElement>())
            {
                if (e is Behaviour b && !b.isActiveAndEnabled) continue;
                float v = property(e);
                if (v < 0) continue;
                if (e.layoutPriority > priority) { value = v; priority = e.layoutPriority; }
                else if (e.layoutPriority == priority && v > value) value = v;
            }
            return value;
        }
    }

    [DisallowMultipleComponent, RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        static readonly List<LayoutGroup> s_Groups = new List<LayoutGroup>();

        static LayoutGroup() { Canvas.Hook(); }

        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
        protected readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
        readonly Vector2[] m_Total = new Vector2[2];

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }
        protected RectTransform rectTransform { get { return transform as RectTransform; } }
        protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

        public virtual void CalculateLayoutInputHorizontal()
        {
            m_RectChildren.Clear();
            foreach (Transform t in transform)
            {
                var rt = t as RectTransform;
                if (rt == null || !rt.gameObject.activeInHierarchy) continue;
                var ig = rt.GetComponent<ILayoutIgnorer>();
                if (ig != null && (!(ig is Behaviour b) || b.isActiveAndEnabled) && ig.ignoreLayout) continue;
                m_RectChildren.Add(rt);
            }
        }
        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();
        public virtual float minWidth { get { return m_Total[0].x; } }
        public virtual float preferredWidth { get { return m_Total[0].y; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return m_Total[1].x; } }
        public virtual float preferredHeight { get { return m_Total[1].y; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }

        /// <summary>
        /// The flexible total is discarded, so a group's flexible sizes stay -1. Unity stores and
        /// reports this total, so here a nested group gets no share of its parent's surplus unless
        /// it is force-expanded.
        /// </summary>
        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis) { m_Total[axis] = new Vector2(totalMin, totalPreferred); }
        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float required = requiredSpaceWithoutPadding + (axis == 0 ? (padding.left + padding.right) : (padding.top + padding.bottom));
            float available = rectTransform.rect.size[axis];
            float surplus = available - required;
            float alignment = axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f;
            return (axis == 0 ? padding.left : padding.top) + surplus * alignment;
        }
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            if (rect == null) return;
            rect.SetInsetAndSizeFromParentEdge(axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top, pos, size);
        }
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
        {
            if (rect == null) return;
            rect.SetInsetAndSizeFromParentEdge(axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top, pos, rect.sizeDelta[axis]);
        }

        protected void SetDirty() { if (IsActive()) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }
        protected override void OnEnable() { base.OnEnable(); s_Groups.Add(this); }
        protected override void OnDisable() { s_Groups.Remove(this); base.OnDisable(); }

        /// <summary>
        /// All four passes run on one group before the next group starts. Unity computes horizontal
        /// inputs children-first, then sets horizontal layout parents-first, and only then does the
        /// vertical axis. So here an inner group lays out with the size its parent gave it in the
        /// previous update.
        /// </summary>
        internal void Rebuild()
        {
            CalculateLayoutInputHorizontal();
            SetLayoutHorizontal();
            CalculateLayoutInputVertical();
            SetLayoutVertical();
        }
        // Lays out the enabled groups (under root, if given), the deepest first.
        internal static void RebuildAll(Transform root)
        {
            var l = s_Groups.FindAll(g => g != null && g.isActiveAndEnabled && (root == null || g.transform.IsChildOf(root)));
            l.Sort((a, b) => Depth(b.transform).CompareTo(Depth(a.transform)));
            foreach (var g in l) g.Rebuild();
        }
        static int Depth(Transform t) { int d = 0; for (; t != null; t = t.parent) d++; return d; }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildForceExpandWidth = true;
        [SerializeField] protected bool m_ChildForceExpandHeight = true;
        [SerializeField] protected bool m_ChildControlWidth = true;
        [SerializeField] protected bool m_ChildControlHeight = true;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; } }
        public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; } }
        public bool childControlWidth { get { return m_ChildControlWidth; } set { m_ChildControlWidth = value; } }
        public bool childControlHeight { get { return m_ChildControlHeight; } set { m_ChildControlHeight = value; } }

        float ChildSize(RectTransform child, int axis, bool control, out float min, out float flex)
        {
            min = control ? LayoutUtility.GetMinSize(child, axis) : child.sizeDelta[axis];
            flex = control ? LayoutUtility.GetFlexibleSize(child, axis) : 0;
            return control ? Mathf.Max(min, LayoutUtility.GetPreferredSize(child, axis)) : child.sizeDelta[axis];
        }

        protected void CalcAlongAxis(int axis, bool isVertical)
        {
            float pad = axis == 0 ? (padding.left + padding.right) : (padding.top + padding.bottom);
            bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            bool along = isVertical ^ (axis == 0);
            float totalMin = pad, totalPref = pad;
            for (int i = 0; i < rectChildren.Count; i++)
            {
                float min, flex;
                float pref = ChildSize(rectChildren[i], axis, control, out min, out flex);
                if (along) { totalMin += min + (i > 0 ? spacing : 0); totalPref += pref + (i > 0 ? spacing : 0); }
                else { totalMin = Mathf.Max(totalMin, min + pad); totalPref = Mathf.Max(totalPref, pref + pad); }
            }
            SetLayoutInputForAxis(totalMin, Mathf.Max(totalMin, totalPref), -1, axis);
        }

        protected void SetChildrenAlongAxis(int axis, bool isVertical)
        {
            float size = rectTransform.rect.size[axis];
            bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            bool expand = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
            float alignment = axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f;
            bool along = isVertical ^ (axis == 0);
            if (!along)
            {
                float inner = size - (axis == 0 ? (padding.left + padding.right) : (padding.top + padding.bottom));
                foreach (var child in rectChildren)
                {
                    float min, flex;
                    float pref = ChildSize(child, axis, control, out min, out flex);
                    float childSize = control ? (expand || flex > 0 ? inner : Mathf.Clamp(pref, min, inner)) : pref;
                    float start = (axis == 0 ? padding.left : padding.top) + (inner - childSize) * alignment;
                    if (control) SetChildAlongAxis(child, axis, start, childSize); else SetChildAlongAxis(child, axis, start);
                }
                return;
            }
            // Unity lerps each child between its min and preferred size when space is short, and
            // splits any surplus in proportion to flexible size, counting force-expand as at least
            // 1. Here each child gets its preferred size, even if that overflows, and the surplus
            // is split evenly among expanders. For example, a surplus of 90 with flexible sizes 1
            // and 2 gives 45 each, where Unity gives 30 and 60.
            float total = axis == 0 ? preferredWidth : preferredHeight;
            float surplus = size - total;
            int expanders = 0;
            foreach (var child in rectChildren) { float m, f; ChildSize(child, axis, control, out m, out f); if (expand || f > 0) expanders++; }
            float pos = axis == 0 ? padding.left : padding.top;
            if (surplus > 0 && (expanders == 0 || !control)) pos = GetStartOffset(axis, total - (axis == 0 ? (padding.left + padding.right) : (padding.top + padding.bottom)));
            float extra = surplus > 0 && control && expanders > 0 ? surplus / expanders : 0;
            foreach (var child in rectChildren)
            {
                float min, flex;
                float childSize = ChildSize(child, axis, control, out min, out flex);
                if (expand || flex > 0) childSize += extra;
                if (control) SetChildAlongAxis(child, axis, pos, childSize); else SetChildAlongAxis(child, axis, pos);
                pos += childSize + spacing;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal() { base.CalculateLayoutInputHorizontal(); CalcAlongAxis(0, false); }
        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, false); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, false); }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal() { base.CalculateLayoutInputHorizontal(); CalcAlongAxis(0, true); }
        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        [SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
        [SerializeField] protected Axis m_StartAxis = Axis.Horizontal;
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100, 100);
        [SerializeField] protected Vector2 m_Spacing = Vector2.zero;
        [SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
        [SerializeField] protected int m_ConstraintCount = 2;

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); } }

        int Columns()
        {
            int n = rectChildren.Count;
            if (m_Constraint == Constraint.FixedColumnCount) return m_ConstraintCount;
            if (m_Constraint == Constraint.FixedRowCount) return Mathf.Max(1, Mathf.CeilToInt(n / (float)m_ConstraintCount));
            float width = rectTransform.rect.width - (padding.left + padding.right);
            return Mathf.Max(1, Mathf.FloorToInt((width + m_Spacing.x + 0.001f) / (m_CellSize.x + m_Spacing.x)));
        }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            // When flexible, Unity reports a min width of one column and a preferred width of
            // ceil(sqrt(n)) columns, and it does not cap a fixed column count at the child count.
            // Here both min and preferred come from the columns that fit the current width, capped
            // at the number of children.
            int cols = Mathf.Min(Columns(), Mathf.Max(1, rectChildren.Count));
            float w = (padding.left + padding.right) + cols * m_CellSize.x + (cols - 1) * m_Spacing.x;
            SetLayoutInputForAxis(w, w, -1, 0);
        }
        public override void CalculateLayoutInputVertical()
        {
            // With a fixed row count, Unity reports the height of constraintCount rows. Here the
            // rows follow from the children: 3 children with a row count of 5 give 1 column and 3
            // rows.
            int rows = Mathf.CeilToInt(rectChildren.Count / (float)Columns());
            float h = (padding.top + padding.bottom) + rows * m_CellSize.y + Mathf.Max(0, rows - 1) * m_Spacing.y;
            SetLayoutInputForAxis(h, h, -1, 1);
        }
        public override void SetLayoutHorizontal() { SetCells(0); }
        public override void SetLayoutVertical() { SetCells(1); }

        void SetCells(int axis)
        {
            int cols = Columns();
            int rows = Mathf.Max(1, Mathf.CeilToInt(rectChildren.Count / (float)cols));
            int cornerX = (int)m_StartCorner % 2, cornerY = (int)m_StartCorner / 2;
            // Unity clamps the column count to the child count before computing the required
            // space. Here reqX counts empty columns too, so one child in a centered 3-column grid
            // sits off center.
            float reqX = cols * m_CellSize.x + (cols - 1) * m_Spacing.x, reqY = rows * m_CellSize.y + (rows - 1) * m_Spacing.y;
            var start = new Vector2(GetStartOffset(0, reqX), GetStartOffset(1, reqY));
            for (int i = 0; i < rectChildren.Count; i++)
            {
                int x = m_StartAxis == Axis.Horizontal ? i % cols : i / rows;
                int y = m_StartAxis == Axis.Horizontal ? i / cols : i % rows;
                if (cornerX == 1) x = cols - 1 - x;
                if (cornerY == 1) y = rows - 1 - y;
                if (axis == 0) SetChildAlongAxis(rectChildren[i], 0, start.x + (m_CellSize.x + m_Spacing.x) * x, m_CellSize.x);
                else SetChildAlongAxis(rectChildren[i], 1, start.y + (m_CellSize.y + m_Spacing.y) * y, m_CellSize.y);
            }
        }
    }

    public static class LayoutRebuilder
    {
        /// <summary>Every enabled layout group is laid out again at the next canvas update, so this has nothing more to note.</summary>
        public static void MarkLayoutForRebuild(RectTransform rect) { }
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { LayoutGroup.RebuildAll(layoutRoot); }
    }
}
