// Stand-in for the EnhancedScroller plug-in (namespace EnhancedUI.EnhancedScroller): the base of the cell views that
// the scroller creates from its prefab, recycles and places. The scroller fills in which cell and data item a view shows.
using System;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        // Views are recycled only for a prefab with the same identifier (the prefab's name when left empty).
        public string cellIdentifier;
        [NonSerialized] public int cellIndex;
        [NonSerialized] public int dataIndex;
        [NonSerialized] public bool active;

        public virtual void RefreshCellView() { }
    }
}
