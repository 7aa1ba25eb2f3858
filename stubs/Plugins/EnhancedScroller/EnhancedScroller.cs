// Stand-in for the EnhancedScroller plug-in (namespace EnhancedUI.EnhancedScroller), in the form the project's Lua
// binding uses: the scroller is its own data source. It sits on a ScrollRect, lays out one cell per row of
// mItemCountPerRow items along its scroll direction (sizes from cellViewPrefab, spacing, padding), keeps views only for
// the cells inside the viewport, recycles the rest, and asks OnCellChangeCallback to fill each view it places. Loop
// mode lays the cells out three times and jumps by one copy when the middle copy is left. Jumps, snapping and tweens
// move the scroll position over the frames of the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScroller : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        public enum ScrollDirectionEnum { Vertical, Horizontal }
        public enum CellViewPositionEnum { Before, After }
        public enum ScrollbarVisibilityEnum { OnlyIfNeeded, Always, Never }
        public enum TweenType { immediate, linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;
        public RectOffset padding = new RectOffset();
        public bool snapping;
        public float snapVelocityThreshold;
        public float snapWatchOffset;
        public float snapJumpToOffset;
        public float snapCellCenterOffset;
        public bool snapUseCellSpacing;
        public TweenType snapTweenType;
        public float snapTweenTime;
        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public ScrollerScrolledDelegate scrollerScrolled;
        public ScrollerSnappedDelegate scrollerSnapped;
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public ScrollerTweeningChangedDelegate scrollerTweeningChanged;
        public int mItemCountPerRow = 1;
        public EnhancedScrollerCellView cellViewPrefab;
        public OnCellChangeDelegate OnCellChangeCallback;
        [SerializeField] bool loop;
        [SerializeField] ScrollbarVisibilityEnum scrollbarVisibility;

        ScrollRect m_ScrollRect;
        RectTransform m_Container;
        int m_ItemTotalCount;
        readonly List<float> m_CellOffsets = new List<float>();
        readonly List<float> m_CellSizes = new List<float>();
        float m_ContentSize;
        float m_ScrollPosition;
        readonly List<EnhancedScrollerCellView> m_ActiveCells = new List<EnhancedScrollerCellView>();
        readonly List<EnhancedScrollerCellView> m_RecycledCells = new List<EnhancedScrollerCellView>();
        int m_ActiveStart, m_ActiveEnd = -1;
        bool m_Dragging, m_Scrolling, m_Tweening, m_Snapped = true;
        float m_TweenFrom, m_TweenTo, m_TweenTime, m_TweenElapsed;
        TweenType m_TweenType;
        Action m_JumpComplete;

        bool vertical { get { return scrollDirection == ScrollDirectionEnum.Vertical; } }

        public float ScrollPosition
        {
            get { return m_ScrollPosition; }
            set
            {
                Init();
                if (!loop) value = Mathf.Clamp(value, 0, ScrollSize);
                m_ScrollPosition = value;
                if (m_Container != null)
                {
                    m_Container.anchoredPosition = vertical ? new Vector2(0, value) : new Vector2(-value, 0);
                }
                RefreshVisibleCells();
            }
        }

        public bool Loop
        {
            get { return loop; }
            set
            {
                if (loop == value) return;
                float position = FirstCopyPosition;
                loop = value;
                Reload(position);
            }
        }

        /// <summary>
        /// The setter here only stores the value, and nothing in this stub reads it. The plug-in
        /// also shows or hides the ScrollRect's scrollbar to match the setting.
        /// </summary>
        public ScrollbarVisibilityEnum ScrollbarVisibility { get { return scrollbarVisibility; } set { scrollbarVisibility = value; } }

        public Vector2 Velocity
        {
            get { Init(); return m_ScrollRect != null ? m_ScrollRect.velocity : Vector2.zero; }
            set { Init(); if (m_ScrollRect != null) m_ScrollRect.velocity = value; }
        }

        public float LinearVelocity
        {
            get { return vertical ? Velocity.y : Velocity.x; }
            set { Velocity = vertical ? new Vector2(0, value) : new Vector2(value, 0); }
        }

        public bool IsScrolling { get { return m_Scrolling; } }
        public bool IsTweening { get { return m_Tweening; } }
        public int StartCellViewIndex { get { return m_ActiveStart; } }
        public int EndCellViewIndex { get { return m_ActiveEnd; } }
        public int StartDataIndex { get { return DataIndexOf(m_ActiveStart); } }
        public int EndDataIndex { get { return DataIndexOf(m_ActiveEnd); } }
        public int NumberOfCells { get { return GetNumberOfCells(); } }
        public ScrollRect ScrollRect { get { Init(); return m_ScrollRect; } }

        public float ScrollRectSize
        {
            get
            {
                Init();
                if (m_ScrollRect == null) return 0;
                RectTransform view = m_ScrollRect.viewport != null ? m_ScrollRect.viewport : (RectTransform)m_ScrollRect.transform;
                return vertical ? view.rect.height : view.rect.width;
            }
        }

        // The length the content can scroll: its size less the viewport's.
        float ScrollSize { get { return Mathf.Max(0, m_ContentSize - ScrollRectSize); } }
        // The scroll position taken back into the first copy of the cells in loop mode.
        float FirstCopyPosition { get { return m_ScrollPosition - (loop ? CopyLength : 0); } }
        // The length of one copy of the cells in loop mode.
        float CopyLength { get { int n = GetNumberOfCells(); return n > 0 && m_CellOffsets.Count > n ? m_CellOffsets[n] - m_CellOffsets[0] : 0; } }

        void Awake()
        {
            Init();
        }

        void Init()
        {
            if (m_ScrollRect != null) return;
            m_ScrollRect = GetComponent<ScrollRect>();
            if (m_ScrollRect == null) return;
            m_ScrollRect.vertical = vertical;
            m_ScrollRect.horizontal = !vertical;
            m_ScrollRect.onValueChanged.AddListener(OnScrollRectValueChanged);
            // This stub uses the ScrollRect's own content as the container and places each cell by
            // its anchored position. The plug-in instead builds its own container under the
            // ScrollRect, with a layout group and padder objects around the visible cells.
            m_Container = m_ScrollRect.content;
            if (m_Container != null)
            {
                m_Container.anchorMin = vertical ? new Vector2(0, 1) : Vector2.zero;
                m_Container.anchorMax = vertical ? Vector2.one : new Vector2(0, 1);
                m_Container.pivot = vertical ? new Vector2(0.5f, 1) : new Vector2(0, 0.5f);
            }
        }

        public void SetListItemTotalCount(int count, bool resetPosition)
        {
            m_ItemTotalCount = Mathf.Max(0, count);
            Reload(resetPosition ? -1 : FirstCopyPosition);
        }

        public int GetNumberOfCells()
        {
            int perRow = Mathf.Max(1, mItemCountPerRow);
            return (m_ItemTotalCount + perRow - 1) / perRow;
        }

        public float GetCellViewSize(int dataIndex)
        {
            if (cellViewPrefab == null) return 0;
            Rect r = ((RectTransform)cellViewPrefab.transform).rect;
            return vertical ? r.height : r.width;
        }

        public EnhancedScrollerCellView GetCellViewByIndex(int dataIndex)
        {
            foreach (EnhancedScrollerCellView view in m_ActiveCells)
            {
                if (view.dataIndex == dataIndex) return view;
            }
            return null;
        }

        // A recycled view made from the same prefab, or a new copy of the prefab under the content.
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            Init();
            string id = IdentifierOf(cellPrefab);
            EnhancedScrollerCellView view = null;
            for (int i = 0; i < m_RecycledCells.Count; i++)
            {
                if (IdentifierOf(m_RecycledCells[i]) == id)
                {
                    view = m_RecycledCells[i];
                    m_RecycledCells.RemoveAt(i);
                    break;
                }
            }
            if (view == null)
            {
                view = Instantiate(cellPrefab);
                if (string.IsNullOrEmpty(view.cellIdentifier)) view.cellIdentifier = id;
            }
            view.transform.SetParent(m_Container, false);
            view.gameObject.SetActive(true);
            return view;
        }

        static string IdentifierOf(EnhancedScrollerCellView view)
        {
            return string.IsNullOrEmpty(view.cellIdentifier) ? view.name : view.cellIdentifier;
        }

        public void ReloadData()
        {
            Reload(-1);
        }

        public void RefreshActiveCellViews()
        {
            foreach (EnhancedScrollerCellView view in m_ActiveCells)
            {
                if (OnCellChangeCallback != null) OnCellChangeCallback(view.dataIndex, view.cellIndex, view.transform);
                view.RefreshCellView();
            }
        }

        public void ClearRecycled()
        {
            foreach (EnhancedScrollerCellView view in m_RecycledCells)
            {
                if (view != null) Destroy(view.gameObject);
            }
            m_RecycledCells.Clear();
        }

        public void ToggleLoop()
        {
            Loop = !loop;
        }

        public void JumpToDataIndex(int dataIndex, float scrollerOffset, float cellOffset, bool useSpacing, TweenType tweenType, float tweenTime, Action jumpComplete)
        {
            JumpToCellIndex(loop ? GetNumberOfCells() + dataIndex : dataIndex, scrollerOffset, cellOffset, useSpacing, tweenType, tweenTime, jumpComplete);
        }

        void JumpToCellIndex(int cellIndex, float scrollerOffset, float cellOffset, bool useSpacing, TweenType tweenType, float tweenTime, Action jumpComplete)
        {
            if (m_CellOffsets.Count == 0)
            {
                if (jumpComplete != null) jumpComplete();
                return;
            }
            cellIndex = Mathf.Clamp(cellIndex, 0, m_CellOffsets.Count - 1);
            float cellSize = m_CellSizes[cellIndex] + (useSpacing ? spacing : 0);
            float position = m_CellOffsets[cellIndex] - (useSpacing ? spacing * 0.5f : 0) - scrollerOffset * ScrollRectSize + cellOffset * cellSize;
            if (!loop) position = Mathf.Clamp(position, 0, ScrollSize);
            Velocity = Vector2.zero;
            if (tweenType == TweenType.immediate || tweenTime <= 0)
            {
                ScrollPosition = position;
                if (jumpComplete != null) jumpComplete();
                return;
            }
            m_TweenFrom = m_ScrollPosition;
            m_TweenTo = position;
            m_TweenTime = tweenTime;
            m_TweenElapsed = 0;
            m_TweenType = tweenType;
            m_JumpComplete = jumpComplete;
            SetTweening(true);
        }

        public void Snap()
        {
            if (m_CellOffsets.Count == 0) return;
            int cellIndex = GetCellViewIndexAtPosition(m_ScrollPosition + ScrollRectSize * Mathf.Clamp01(snapWatchOffset));
            int dataIndex = DataIndexOf(cellIndex);
            m_Snapped = true;
            JumpToCellIndex(cellIndex, snapJumpToOffset, snapCellCenterOffset, snapUseCellSpacing, snapTweenType, snapTweenTime, null);
            if (scrollerSnapped != null) scrollerSnapped(this, cellIndex, dataIndex);
        }

        public float GetScrollPositionForCellViewIndex(int cellViewIndex, CellViewPositionEnum insertPosition)
        {
            if (m_CellOffsets.Count == 0) return 0;
            cellViewIndex = Mathf.Clamp(cellViewIndex, 0, m_CellOffsets.Count - 1);
            float position = m_CellOffsets[cellViewIndex];
            return insertPosition == CellViewPositionEnum.Before ? position : position + m_CellSizes[cellViewIndex];
        }

        public float GetScrollPositionForDataIndex(int dataIndex, CellViewPositionEnum insertPosition)
        {
            return GetScrollPositionForCellViewIndex(loop ? GetNumberOfCells() + dataIndex : dataIndex, insertPosition);
        }

        // The last cell that starts at or before the position along the content.
        public int GetCellViewIndexAtPosition(float position)
        {
            int low = 0, high = m_CellOffsets.Count - 1;
            while (low < high)
            {
                int mid = (low + high + 1) / 2;
                if (m_CellOffsets[mid] <= position) low = mid;
                else high = mid - 1;
            }
            return low;
        }

        int DataIndexOf(int cellIndex)
        {
            int n = GetNumberOfCells();
            return n > 0 && cellIndex >= 0 ? cellIndex % n : cellIndex;
        }

        // Lays the cells out again and places the views at the given position in the first copy (a negative one: the
        // start); in loop mode the views go to the middle copy.
        void Reload(float position)
        {
            Init();
            for (int i = m_ActiveCells.Count - 1; i >= 0; i--) RecycleCell(m_ActiveCells[i]);
            m_ActiveCells.Clear();
            m_ActiveStart = 0;
            m_ActiveEnd = -1;
            m_CellOffsets.Clear();
            m_CellSizes.Clear();
            int n = GetNumberOfCells();
            int count = loop ? n * 3 : n;
            float offset = vertical ? padding.top : padding.left;
            for (int i = 0; i < count; i++)
            {
                float size = GetCellViewSize(i % n);
                m_CellOffsets.Add(offset);
                m_CellSizes.Add(size);
                offset += size + (i < count - 1 ? spacing : 0);
            }
            m_ContentSize = offset + (vertical ? padding.bottom : padding.right);
            if (m_Container != null)
            {
                m_Container.sizeDelta = vertical ? new Vector2(0, m_ContentSize) : new Vector2(m_ContentSize, 0);
            }
            ScrollPosition = Mathf.Max(0, position) + (loop ? CopyLength : 0);
        }

        // Recycles the views that left the viewport and places views for the cells that entered it.
        void RefreshVisibleCells()
        {
            if (m_CellOffsets.Count == 0) return;
            int start = GetCellViewIndexAtPosition(m_ScrollPosition);
            int end = GetCellViewIndexAtPosition(m_ScrollPosition + ScrollRectSize);
            for (int i = m_ActiveCells.Count - 1; i >= 0; i--)
            {
                EnhancedScrollerCellView view = m_ActiveCells[i];
                if (view.cellIndex < start || view.cellIndex > end)
                {
                    m_ActiveCells.RemoveAt(i);
                    RecycleCell(view);
                }
            }
            for (int cellIndex = start; cellIndex <= end; cellIndex++)
            {
                if (m_ActiveCells.Exists(view => view.cellIndex == cellIndex)) continue;
                AddCell(cellIndex);
            }
            m_ActiveCells.Sort((a, b) => a.cellIndex.CompareTo(b.cellIndex));
            m_ActiveStart = start;
            m_ActiveEnd = end;
        }

        void AddCell(int cellIndex)
        {
            if (cellViewPrefab == null || m_Container == null) return;
            EnhancedScrollerCellView view = GetCellView(cellViewPrefab);
            view.cellIndex = cellIndex;
            view.dataIndex = DataIndexOf(cellIndex);
            view.active = true;
            RectTransform rt = (RectTransform)view.transform;
            rt.anchorMin = vertical ? new Vector2(0, 1) : Vector2.zero;
            rt.anchorMax = vertical ? Vector2.one : new Vector2(0, 1);
            rt.pivot = vertical ? new Vector2(0.5f, 1) : new Vector2(0, 0.5f);
            rt.sizeDelta = vertical ? new Vector2(0, m_CellSizes[cellIndex]) : new Vector2(m_CellSizes[cellIndex], 0);
            rt.anchoredPosition = vertical ? new Vector2(0, -m_CellOffsets[cellIndex]) : new Vector2(m_CellOffsets[cellIndex], 0);
            m_ActiveCells.Add(view);
            if (OnCellChangeCallback != null) OnCellChangeCallback(view.dataIndex, cellIndex, view.transform);
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
        }

        void RecycleCell(EnhancedScrollerCellView view)
        {
            view.active = false;
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
            view.gameObject.SetActive(false);
            m_RecycledCells.Add(view);
        }

        // The ScrollRect moved the content (a drag, inertia, or a position set here).
        void OnScrollRectValueChanged(Vector2 val)
        {
            if (m_Container == null) return;
            float position = vertical ? m_Container.anchoredPosition.y : -m_Container.anchoredPosition.x;
            if (loop)
            {
                float copy = CopyLength;
                if (copy > ScrollRectSize)
                {
                    if (position < m_CellOffsets[GetNumberOfCells()] - ScrollRectSize) position += copy;
                    else if (position > m_CellOffsets[GetNumberOfCells() * 2]) position -= copy;
                }
            }
            if (Mathf.Abs(position - m_ScrollPosition) > 0.001f)
            {
                if (!m_Tweening) m_Snapped = false;
                ScrollPosition = position;
            }
            if (scrollerScrolled != null) scrollerScrolled(this, val, m_ScrollPosition);
        }

        void Update()
        {
            if (m_Tweening)
            {
                m_TweenElapsed += Time.unscaledDeltaTime;
                float t = Mathf.Clamp01(m_TweenElapsed / m_TweenTime);
                ScrollPosition = m_TweenFrom + (m_TweenTo - m_TweenFrom) * Ease(m_TweenType, t);
                if (t >= 1)
                {
                    SetTweening(false);
                    Action complete = m_JumpComplete;
                    m_JumpComplete = null;
                    if (complete != null) complete();
                }
            }
            bool scrolling = m_Dragging || LinearVelocity != 0;
            if (scrolling != m_Scrolling)
            {
                m_Scrolling = scrolling;
                if (scrollerScrollingChanged != null) scrollerScrollingChanged(this, scrolling);
            }
            if (snapping && !m_Snapped && !m_Dragging && !m_Tweening && Mathf.Abs(LinearVelocity) <= snapVelocityThreshold)
            {
                Snap();
            }
        }

        void SetTweening(bool tweening)
        {
            m_Tweening = tweening;
            if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, tweening);
        }

        static float Ease(TweenType type, float t)
        {
            switch (type)
            {
                case TweenType.easeInQuad: return t * t;
                case TweenType.easeOutQuad: return t * (2 - t);
                case TweenType.easeInOutQuad: return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
                case TweenType.easeInCubic: return t * t * t;
                case TweenType.easeOutCubic: { float u = t - 1; return u * u * u + 1; }
                case TweenType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : (t - 1) * (2 * t - 2) * (2 * t - 2) + 1;
                default: return t;
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            m_Dragging = true;
            if (m_Tweening) { SetTweening(false); m_JumpComplete = null; }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
        }
    }
}
