// Part of the headless stand-in for the Unity engine: RectTransform, a Transform whose rect follows its parent's rect and
// its anchors. The local position stays the one truth; anchoredPosition is read and written through it, and a change of
// size, anchors or pivot keeps the anchored positions of this rect and of the rects below it, as Unity does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }

        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_SizeDelta = new Vector2(100f, 100f);
        Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        RectTransform() { }

        Rect ParentRect() { var p = parent as RectTransform; return p != null ? p.rect : Rect.zero; }
        Vector2 AnchorReference()
        {
            var pr = ParentRect();
            var a = m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot);
            return pr.min + Vector2.Scale(pr.size, a);
        }

        public Rect rect
        {
            get
            {
                var size = Vector2.Scale(ParentRect().size, m_AnchorMax - m_AnchorMin) + m_SizeDelta;
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }
        public Vector2 anchoredPosition
        {
            get { Vector2 lp = localPosition; return lp - AnchorReference(); }
            set { var r = AnchorReference(); localPosition = new Vector3(r.x + value.x, r.y + value.y, localPosition.z); }
        }
        public Vector3 anchoredPosition3D
        {
            get { var a = anchoredPosition; return new Vector3(a.x, a.y, localPosition.z); }
            set { var r = AnchorReference(); localPosition = new Vector3(r.x + value.x, r.y + value.y, value.z); }
        }
        public Vector2 anchorMin { get { return m_AnchorMin; } set { Change(() => m_AnchorMin = value); } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { Change(() => m_AnchorMax = value); } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { Change(() => m_SizeDelta = value); } }
        public Vector2 pivot { get { return m_Pivot; } set { Change(() => m_Pivot = value); } }
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set
            {
                var change = value - offsetMin;
                var ap = anchoredPosition + Vector2.Scale(change, Vector2.one - m_Pivot);
                sizeDelta = m_SizeDelta - change;
                anchoredPosition = ap;
            }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set
            {
                var change = value - offsetMax;
                var ap = anchoredPosition + Vector2.Scale(change, m_Pivot);
                sizeDelta = m_SizeDelta + change;
                anchoredPosition = ap;
            }
        }

        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int axis = (edge == Edge.Top || edge == Edge.Bottom) ? 1 : 0;
            bool end = edge == Edge.Top || edge == Edge.Right;
            float anchorValue = end ? 1f : 0f;
            var amin = m_AnchorMin; amin[axis] = anchorValue;
            var amax = m_AnchorMax; amax[axis] = anchorValue;
            var sd = m_SizeDelta; sd[axis] = size;
            var ap = anchoredPosition;
            ap[axis] = end ? -inset - size * (1f - m_Pivot[axis]) : inset + size * m_Pivot[axis];
            Change(() => { m_AnchorMin = amin; m_AnchorMax = amax; m_SizeDelta = sd; }, ap);
        }
        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            var sd = m_SizeDelta;
            sd[i] = size - ParentRect().size[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
            sizeDelta = sd;
        }
        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4) { Debug.LogError("Calling GetLocalCorners with an array that is null or has less than 4 elements."); return; }
            var r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4) { Debug.LogError("Calling GetWorldCorners with an array that is null or has less than 4 elements."); return; }
            GetLocalCorners(fourCornersArray);
            for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }

        // Applies a change of size, anchors or pivot, keeping the anchored positions below, and tells the UI components
        // whose rect changed size.
        void Change(Action change, Vector2? newAnchoredPosition = null)
        {
            var saved = new List<KeyValuePair<RectTransform, Vector2>>();
            var sizes = new List<Vector2>();
            Collect(this, saved, sizes);
            change();
            for (int i = 0; i < saved.Count; i++)
                saved[i].Key.anchoredPosition = i == 0 && newAnchoredPosition.HasValue ? newAnchoredPosition.Value : saved[i].Value;
            for (int i = 0; i < saved.Count; i++)
            {
                if (saved[i].Key.rect.size == sizes[i]) continue;
                foreach (var c in saved[i].Key.gameObject.m_Components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_Awoken && !mb.m_Destroyed && mb.isActiveAndEnabled) HeadlessPlayer.Call(mb, "OnRectTransformDimensionsChange");
            }
        }
        // A RectTransform keeps its anchored position when its parent changes (unless its world position is kept),
        // and so do the rects below it.
        internal static List<KeyValuePair<RectTransform, Vector2>> SaveAnchored(Transform t, bool self)
        {
            var saved = new List<KeyValuePair<RectTransform, Vector2>>();
            if (!(t is RectTransform rt)) return saved;
            Collect(rt, saved, new List<Vector2>());
            if (!self) saved.RemoveAt(0);
            return saved;
        }
        internal static void RestoreAnchored(List<KeyValuePair<RectTransform, Vector2>> saved)
        {
            foreach (var kv in saved) kv.Key.anchoredPosition = kv.Value;
        }

        static void Collect(RectTransform t, List<KeyValuePair<RectTransform, Vector2>> saved, List<Vector2> sizes)
        {
            saved.Add(new KeyValuePair<RectTransform, Vector2>(t, t.anchoredPosition));
            sizes.Add(t.rect.size);
            foreach (var c in t.m_Children) if (c is RectTransform rc) Collect(rc, saved, sizes);
        }
    }
}
