// Stand-in for the LoopScrollRect plug-in: the horizontal recycling list (items from left to right), the mirror of the
// project's LoopVerticalScrollRect.
namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Loop Horizontal Scroll Rect", 50)]
    [DisallowMultipleComponent]
    public class LoopHorizontalScrollRect : LoopScrollRect
    {
        protected override float GetSize(RectTransform item)
        {
            return contentSpacing + (m_GridLayout != null ? m_GridLayout.cellSize.x : LayoutUtility.GetPreferredWidth(item));
        }

        protected override float GetDimension(Vector2 vector) { return vector.x; }

        protected override Vector2 GetVector(float value) { return new Vector2(value, 0f); }

        protected override void Awake()
        {
            base.Awake();
            directionSign = 1;
        }

        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool changed = false;
            if (viewBounds.max.x > contentBounds.max.x - 1f)
            {
                float size = NewItemAtEnd();
                if (size > 0f) { if (threshold < size) threshold = size * 1.1f; changed = true; }
            }
            else if (viewBounds.max.x < contentBounds.max.x - threshold)
            {
                if (DeleteItemAtEnd() > 0f) changed = true;
            }
            if (viewBounds.min.x < contentBounds.min.x + 1f)
            {
                float size = NewItemAtStart();
                if (size > 0f) { if (threshold < size) threshold = size * 1.1f; changed = true; }
            }
            else if (viewBounds.min.x > contentBounds.min.x + threshold)
            {
                if (DeleteItemAtStart() > 0f) changed = true;
            }
            return changed;
        }
    }
}
