/*
 * Vertical LoopScrollRect that measures items by height and adds or removes items at the top and
 * bottom as the viewport nears or leaves the content edges.
 */
namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Loop Vertical Scroll Rect", 51)]
	[DisallowMultipleComponent]
	public class LoopVerticalScrollRect : LoopScrollRect
	{
		protected override float GetSize(RectTransform item)
		{
			// An item's extent is the spacing plus the cell height for a grid, else its preferred
			// height; e.g. spacing 4 and cell height 100 give 104.
			float size = base.contentSpacing;
			if (this.m_GridLayout != null)
			{
				size += this.m_GridLayout.cellSize.y;
			}
			else
			{
				size += LayoutUtility.GetPreferredHeight(item);
			}
			return size;
		}

		protected override float GetDimension(Vector2 vector)
		{
			return vector.y;
		}

		protected override Vector2 GetVector(float value)
		{
			return new Vector2(0f, value);
		}

		protected override void Awake()
		{
			base.Awake();
			this.directionSign = -1;
			GridLayoutGroup componentInChildren = this.content.GetComponent<GridLayoutGroup>();
			// A constraint other than FixedColumnCount is only logged, not rejected.
			if (componentInChildren != null && componentInChildren.constraint != GridLayoutGroup.Constraint.FixedColumnCount)
			{
                GSELogBase.LogErr("[LoopHorizontalScrollRect] unsupported GridLayoutGroup constraint");
			}
		}

		protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
		{
			bool result = false;
			// Within 1 unit of the content bottom an item is appended, and threshold grows to 1.1
			// times any larger item (threshold 50, item 80 gives 88), so the deletion branch does
			// not remove that item at once.
			if (viewBounds.min.y < contentBounds.min.y + 1f)
			{
				float size = this.NewItemAtEnd();
				if (size > 0f)
				{
					if (this.threshold < size)
					{
						this.threshold = size * 1.1f;
					}
					result = true;
				}
			}
			else if (viewBounds.min.y > contentBounds.min.y + this.threshold)
			{
				float size = this.DeleteItemAtEnd();
				if (size > 0f)
				{
					result = true;
				}
			}
			// The top edge is checked separately, so one call can change both ends; it returns
			// true if any add or delete succeeded.
			if (viewBounds.max.y > contentBounds.max.y - 1f)
			{
				float size = this.NewItemAtStart();
				if (size > 0f)
				{
					if (this.threshold < size)
					{
						this.threshold = size * 1.1f;
					}
					result = true;
				}
			}
			else if (viewBounds.max.y < contentBounds.max.y - this.threshold)
			{
				float size = this.DeleteItemAtStart();
				if (size > 0f)
				{
					result = true;
				}
			}
			return result;
		}
	}
}
