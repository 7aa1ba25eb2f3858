// Stand-in for the LoopScrollRect plug-in (a scroll rect that recycles its items), written from its callers in this
// project: the base that LoopVerticalScrollRect and LoopHorizontalScrollRect derive from. It shows items 0..totalCount-1
// made from itemPrefab, keeping only those near the viewport alive: as the content scrolls, the subclass's UpdateItems
// adds items at one end and retires them at the other. A retired item stays under the content, inactive, for reuse.
// Each item that comes into use is told its index by the message "ScrollCellIndex". The layout group of the content
// places the items; the content is sized to it, as a content size fitter would.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public abstract class LoopScrollRect : ScrollRect
    {
        public GameObject itemPrefab;
        public int totalCount;

        protected int itemTypeStart;
        protected int itemTypeEnd;
        protected float threshold;
        protected int directionSign;
        protected GridLayoutGroup m_GridLayout;

        readonly List<RectTransform> m_Items = new List<RectTransform>();
        readonly Stack<RectTransform> m_Pool = new Stack<RectTransform>();

        protected abstract float GetSize(RectTransform item);
        protected abstract float GetDimension(Vector2 vector);
        protected abstract Vector2 GetVector(float value);
        protected abstract bool UpdateItems(Bounds viewBounds, Bounds contentBounds);

        int Axis { get { return GetDimension(new Vector2(0f, 1f)) > 0f ? 1 : 0; } }
        int contentConstraintCount { get { return m_GridLayout != null && m_GridLayout.constraint == GridLayoutGroup.Constraint.FixedColumnCount ? m_GridLayout.constraintCount : 1; } }

        protected float contentSpacing
        {
            get
            {
                if (m_GridLayout != null) return GetDimension(m_GridLayout.spacing);
                var group = content != null ? content.GetComponent<HorizontalOrVerticalLayoutGroup>() : null;
                return group != null ? group.spacing : 0f;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            if (content != null) m_GridLayout = content.GetComponent<GridLayoutGroup>();
        }

        /// <summary>Starts the list again from its first item.</summary>
        public void RefillCells()
        {
            foreach (var item in m_Items) Retire(item);
            m_Items.Clear();
            itemTypeStart = itemTypeEnd = 0;
            StopMovement();
            if (content == null) return;
            var p = content.anchoredPosition;
            p[Axis] = 0f;
            content.anchoredPosition = p;
            RefreshContentSize();
            UpdateItemsNow();
        }

        protected float NewItemAtStart()
        {
            if (itemTypeStart <= 0) return 0f;
            float size = 0f;
            for (int i = 0; i < contentConstraintCount && itemTypeStart > 0; i++)
            {
                itemTypeStart--;
                var item = Use(itemTypeStart, true);
                size = Mathf.Max(size, GetSize(item));
            }
            Shift(GetVector(size) * -directionSign);
            RefreshContentSize();
            return size;
        }

        protected float NewItemAtEnd()
        {
            if (itemTypeEnd >= totalCount) return 0f;
            float size = 0f;
            for (int i = 0; i < contentConstraintCount && itemTypeEnd < totalCount; i++)
            {
                var item = Use(itemTypeEnd, false);
                itemTypeEnd++;
                size = Mathf.Max(size, GetSize(item));
            }
            RefreshContentSize();
            return size;
        }

        protected float DeleteItemAtStart()
        {
            int count = contentConstraintCount;
            if (m_Items.Count <= count) return 0f;
            float size = GetSize(m_Items[0]);
            for (int i = 0; i < count; i++) { Retire(m_Items[0]); m_Items.RemoveAt(0); itemTypeStart++; }
            Shift(GetVector(size) * directionSign);
            RefreshContentSize();
            return size;
        }

        protected float DeleteItemAtEnd()
        {
            int count = contentConstraintCount;
            if (m_Items.Count <= count) return 0f;
            int remove = itemTypeEnd % count == 0 ? count : itemTypeEnd % count;
            float size = GetSize(m_Items[m_Items.Count - 1]);
            for (int i = 0; i < remove; i++) { Retire(m_Items[m_Items.Count - 1]); m_Items.RemoveAt(m_Items.Count - 1); itemTypeEnd--; }
            RefreshContentSize();
            return size;
        }

        RectTransform Use(int index, bool atStart)
        {
            var item = m_Pool.Count > 0 ? m_Pool.Pop() : null;
            while (item == null && m_Pool.Count > 0) item = m_Pool.Pop();
            if (item == null) item = (RectTransform)Object.Instantiate(itemPrefab, content, false).transform;
            item.gameObject.SetActive(true);
            if (atStart) { item.SetAsFirstSibling(); m_Items.Insert(0, item); }
            else { item.SetAsLastSibling(); m_Items.Add(item); }
            item.gameObject.SendMessage("ScrollCellIndex", index, SendMessageOptions.DontRequireReceiver);
            return item;
        }

        void Retire(RectTransform item)
        {
            if (item == null) return;
            item.gameObject.SetActive(false);
            m_Pool.Push(item);
        }

        // Moves the content so that the items that stay keep their place on screen.
        void Shift(Vector2 offset)
        {
            content.anchoredPosition += offset;
            m_ContentStartPosition += offset;
            m_PrevPosition += offset;
        }

        void RefreshContentSize()
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(content);
            content.SetSizeWithCurrentAnchors((RectTransform.Axis)Axis, LayoutUtility.GetPreferredSize(content, Axis));
            LayoutRebuilder.ForceRebuildLayoutImmediate(content);
            UpdateBounds();
        }

        void UpdateItemsNow()
        {
            if (content == null) return;
            UpdateBounds();
            for (int guard = 0; guard < 1000 && UpdateItems(m_ViewBounds, m_ContentBounds); guard++) UpdateBounds();
        }

        protected override void LateUpdate()
        {
            UpdateItemsNow();
            base.LateUpdate();
            UpdateItemsNow();
        }
    }
}
