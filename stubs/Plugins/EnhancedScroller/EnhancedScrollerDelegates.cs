// Stand-in for the EnhancedScroller plug-in (namespace EnhancedUI.EnhancedScroller): the scroller's event delegates.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);
    // Asks the owner to fill a cell view that has just been placed: data index (row), cell index, the view's transform.
    public delegate void OnCellChangeDelegate(int dataIndex, int cellIndex, Transform cellTransform);
}
