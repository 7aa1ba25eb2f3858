namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Loop Vertical Scroll Rect", 51)]
	[DisallowMultipleComponent]
	public class LoopVerticalScrollRect : LoopScrollRect
	{
		protected override float GetSize(RectTransform item)
		{
			float num = base.contentSpacing;
			if (this.m_GridLayout != null)
			{
				num += this.m_GridLayout.cellSize.y;
			}
			else
			{
				num += LayoutUtility.GetPreferredHeight(item);
			}
			return num;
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
			if (componentInChildren != null && componentInChildren.constraint != GridLayoutGroup.Constraint.FixedColumnCount)
			{
                GSELogBase.LogErr("[LoopHorizontalScrollRect] unsupported GridLayoutGroup constraint");
			}
		}

		protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
		{
			bool result = false;
			if (viewBounds.min.y < contentBounds.min.y + 1f)
			{
				float num = this.NewItemAtEnd();
				if (num > 0f)
				{
					if (this.threshold < num)
					{
						this.threshold = num * 1.1f;
					}
					result = true;
				}
			}
			else if (viewBounds.min.y > contentBounds.min.y + this.threshold)
			{
				float num2 = this.DeleteItemAtEnd();
				if (num2 > 0f)
				{
					result = true;
				}
			}
			if (viewBounds.max.y > contentBounds.max.y - 1f)
			{
				float num3 = this.NewItemAtStart();
				if (num3 > 0f)
				{
					if (this.threshold < num3)
					{
						this.threshold = num3 * 1.1f;
					}
					result = true;
				}
			}
			else if (viewBounds.max.y < contentBounds.max.y - this.threshold)
			{
				float num4 = this.DeleteItemAtStart();
				if (num4 > 0f)
				{
					result = true;
				}
			}
			return result;
		}
	}
}
