/*
 * Splits a drag gesture between this ScrollRect and another page view by the direction of its
 * first movement. A vertical ScrollRect keeps drags that move more vertically and a horizontal one
 * keeps those that move more horizontally; ties and the rest go to anotherPageView. isSelf records
 * the choice so OnEndDrag reaches the same receiver, while OnDrag forwards only when the
 * ScrollRect owns the gesture.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BGCUPageScrollRect : GSEMonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IEventSystemHandler
{
	public BGCUPageScrollRect()
	{
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// The first touch's delta is used in preference to the event delta whenever a touch is
		// present.
		Vector2 delta = (Input.touchCount > 0) ? Input.GetTouch(0).deltaPosition : eventData.delta;
		if (this.thisScrollRect.vertical)
		{
			if (Mathf.Abs(delta.x) < Mathf.Abs(delta.y))
			{
				this.isSelf = true;
				this.thisScrollRect.OnBeginDrag(eventData);
			}
			else
			{
				this.isSelf = false;
				this.anotherPageView.OnBeginDrag(eventData);
			}
		}
		else if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
		{
			this.isSelf = true;
			this.thisScrollRect.OnBeginDrag(eventData);
		}
		else
		{
			this.isSelf = false;
			this.anotherPageView.OnBeginDrag(eventData);
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (this.isSelf)
		{
			this.thisScrollRect.OnDrag(eventData);
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if (this.isSelf)
		{
			this.thisScrollRect.OnEndDrag(eventData);
		}
		else
		{
			this.anotherPageView.OnEndDrag(eventData);
		}
	}

	public ScrollRect thisScrollRect;

	public UIPageView anotherPageView;

	private bool isSelf;
}
