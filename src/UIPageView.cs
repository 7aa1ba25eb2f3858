/*
 * Runs a horizontal ScrollRect as a paged view with a snap target and optional auto-scroll and
 * looping. Each frame, once a short start delay has passed, UpdatePages rebuilds one normalized
 * position per active content child, and Update eases the scroll position toward targethorizontal.
 * Drag releases, the auto-scroll timer and the public scroll calls all funnel into SetPageMark,
 * which picks the target page and raises the page-changed callbacks. In loop mode, children are
 * rotated at the edges, and loopIndexDelta records that rotation so callbacks report the logical
 * page index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIPageView : GSEMonoBehaviour,  IBeginDragHandler ,  IEndDragHandler 
{
	private List<float> pages = new List<float> ();
	private int currentPageIndex = -1;
	public float smooting = 5f;
	public float autoScrollingTimeInterval = 2f;
	private Vector2 viewSize;
	private ScrollRect rect;
	public bool isAutoScrolling;
	public bool isLoop;
	private int autoIndex;
	private bool isAutoForward = true;
	private float targethorizontal,dragTime;
	private bool isDragging;
	private float delay = 0.2f;
	[NoToLua]
	public Action<int,int> OnPageChanged;
	public System.Action<int,int> OnPageChangedToLua;
	private float startime;
	private int loopIndexDelta = 0;

	#region Auto Scrolling
	[NoToLua]
	public void AutoScrolling()
	{
		if (isDragging)
			return;

		// Ping-pongs autoIndex between the first and last page: it reverses at either end before
		// stepping, so with 3 pages the sequence is 1, 2, 1, 0, 1, and so on.
		if (isAutoForward && autoIndex >= pages.Count - 1) {
			isAutoForward = false;
		} else if (!isAutoForward && autoIndex <= 0) {
			isAutoForward = true;
		}

		if (isAutoForward) {
			autoIndex++;
		} else {
			autoIndex--;
		}
			
		SetPageMark ( autoIndex);
	}
	#endregion

	[NoToLua]
	void Start()
	{
		RectTransform rtf = gameObject.GetComponent<RectTransform> ();
		viewSize = rtf.sizeDelta;
		rect = transform.GetComponent<ScrollRect>();

		startime = Time.time;

		if (isAutoScrolling) 
		{
			autoIndex = 0;
			isAutoForward = true;
			InvokeRepeating ("AutoScrolling", autoScrollingTimeInterval,autoScrollingTimeInterval);
		}
	}

	[NoToLua]
	void  Update () {
		// Nothing runs until delay seconds after Start, so page positions and snapping begin only
		// after that.
		if (Time.time < (startime + delay))
			return;

		UpdatePages ();
		if (!isDragging && pages.Count > 0) 
		{
			// This is an exponential ease: each frame moves a fraction deltaTime*smooting of the
			// remaining distance, and it is skipped while dragging so the user's drag is not
			// overridden.
			rect.horizontalNormalizedPosition = Mathf.Lerp (rect.horizontalNormalizedPosition, targethorizontal, Time.deltaTime * smooting);
		}
	}

	[NoToLua]
	public void OnBeginDrag (PointerEventData eventData)
	{
		isDragging = true;
		dragTime = Time.time;
	}

	[NoToLua]
	public void OnEndDrag (PointerEventData eventData)
	{
		isDragging = false;
		if (pages.Count == 0 || null == eventData)
			return;
		
		Vector2 releasePosition = eventData.position;
		Vector2 pressPosition = eventData.pressPosition;

		float deltaX = releasePosition.x - pressPosition.x;
		float tDeltaX = Mathf.Abs(deltaX);
		float viewSizeWidth = Mathf.Abs(this.viewSize.x);

		// The drag speed is taken from the time since OnBeginDrag.
		float tDeltaDragTime = tDeltaX / (Time.time - dragTime);
		dragTime = 0f;
		// A page change needs either a drag longer than 40% of the view width, or speed times
		// distance above 9% of width squared. For an 800-wide view that means either more than
		// 320, or a product above 57600; a 120 drag in 0.1 s gives 1200*120=144000, so it changes
		// page.
		bool changePage = (float)(tDeltaDragTime * tDeltaX) > viewSizeWidth*viewSizeWidth*0.09| tDeltaX > (viewSizeWidth * 0.4);
		if (changePage)
		{
			int targetIndex = currentPageIndex >= 0 ? currentPageIndex : 0;
			// A rightward drag (positive deltaX) goes to the previous page, and the index is
			// clamped to the valid range.
			if (deltaX > 0) 
			{
				targetIndex--;
				if (targetIndex < 0)
				{
					targetIndex = 0;
				}
			}
			else
			{
				targetIndex++;
				if (targetIndex >= pages.Count)
				{
					targetIndex = pages.Count - 1;
				}
			}

			SetPageMark(targetIndex);
		}
	}

	[NoToLua]
	public void SetPage(int pageIndex)
	{
		if (isDragging)
			return;
		if (pageIndex < 0 || pageIndex >= pages.Count)
			return;

		if (isLoop && pages.Count > 2)
		{
			// Converts a logical index into the current physical child index by undoing the
			// rotation and wrapping modulo the page count. Unlike SetPageMark, this path raises no
			// callbacks.
			pageIndex -= loopIndexDelta;
			if (pageIndex < 0)
			{
				pageIndex = pageIndex + pages.Count;
			}
			else if (pageIndex >= pages.Count)
			{
				pageIndex = pageIndex - pages.Count;
			}

			pageIndex = UpdateRectLoop(pageIndex);
		}

		currentPageIndex = pageIndex;
		targethorizontal = pages[pageIndex];
	}

	public void SetPageMark(int pageIndex)
	{
		if (isDragging)
			return;
		if (pageIndex < 0 || pageIndex >= pages.Count)
			return;

		if (isLoop && pages.Count > 2)
		{
			pageIndex = UpdateRectLoop(pageIndex);
			currentPageIndex = pageIndex;

			// Adds the rotation back so that callbacks receive the logical page index rather than
			// the index after rotation.
			int lastidx = currentPageIndex + loopIndexDelta;
			if (lastidx < 0)
			{
				lastidx += pages.Count;
			}
			else if (lastidx >= pages.Count)
			{
				lastidx -= pages.Count;
			}
			
			if (this.OnPageChanged != null) {
				this.OnPageChanged(pages.Count,lastidx);
			}

			if (this.OnPageChangedToLua != null) {
				this.OnPageChangedToLua(pages.Count,lastidx);
			}
		}
		else
		{
			// Outside loop mode, callbacks fire only when the index actually changes.
			if (pageIndex != currentPageIndex)
			{
				currentPageIndex = pageIndex;

				if (this.OnPageChanged != null) {
					this.OnPageChanged(pages.Count,currentPageIndex);
				}
				
				if (this.OnPageChangedToLua != null) {
					this.OnPageChangedToLua(pages.Count,currentPageIndex);
				}
			}
		}
		targethorizontal = pages[currentPageIndex];			
	}

	#region Update Pages
	[NoToLua]
	void UpdatePages()
	{
		if (null == rect)
		{
			return;
		}

		int pageCount = rect.content.childCount;
		int childActiveCount = 0;

		RectTransform contentRect = rect.content;
		// Only children with activeSelf set count as pages.
		for (int i = 0; i < pageCount; ++i)
		{
			Transform childTran = contentRect.GetChild(i);
			if (null != childTran && childTran.gameObject.activeSelf)
			{
				childActiveCount += 1;
			}
		}
		
		pageCount = childActiveCount;
		if (pages.Count != pageCount) 
		{
			if (pageCount != 0)
			{
				pages.Clear();
				for(int i = 0; i < pageCount; ++i) 
				{
					float value = 0;
					if (pageCount != 1)
					{
						// Spreads the pages evenly over 0..1; with 4 pages the positions are 0,
						// 1/3, 2/3 and 1. A single page sits at 0.
						value = i * 1f / (pageCount - 1);
					}
					pages.Add (value);
				}

				if (this.OnPageChanged != null) {
					this.OnPageChanged(pageCount,0);
				}
			}
			
			// Passing null clears isDragging and returns straight away, so a change in page count
			// ends any drag that is in progress.
			OnEndDrag (null);
		}
	}


	public int ScrollToLastPage()
	{
		SetPageMark(currentPageIndex - 1);
		// In loop mode, the returned index is the physical index after rotation, not the logical
		// one.
		return currentPageIndex;
	}

	public int ScrollToNextPage()
	{
		SetPageMark(currentPageIndex + 1);
		return currentPageIndex;
	}

	[NoToLua]
	int UpdateRectLoop(int pageIndex)
	{
		// On reaching the first page, the last active child is moved to the front and the scroll
		// position is shifted by one page step, so the same content stays in view at index 1. For
		// example, with 4 pages the position moves from 0 to 1/3.
		if (pageIndex == 0)
		{
			for (int i = rect.content.childCount - 1; i >= 0; i--)
			{	
				GameObject child = rect.content.GetChild(i).gameObject;
				if (child.activeInHierarchy)
				{
					child.transform.SetAsFirstSibling();
					break;
				}
			}
			
			rect.horizontalNormalizedPosition = rect.horizontalNormalizedPosition + pages[1];
			loopIndexDelta--;
			if (loopIndexDelta < 0)
			{
				loopIndexDelta = loopIndexDelta + pages.Count;
			}
			else if (loopIndexDelta >= pages.Count)
			{
				loopIndexDelta = loopIndexDelta - pages.Count;
			}

			return 1;
		}
		else if (pageIndex == pages.Count - 1)
		{
			for (int i = 0; i < rect.content.childCount; i++)
			{
				GameObject child = rect.content.GetChild(i).gameObject;
				if (child.activeInHierarchy)
				{
					child.transform.SetAsLastSibling();
					break;
				}
			}
			
			rect.horizontalNormalizedPosition = rect.horizontalNormalizedPosition - pages[1];
			loopIndexDelta++;
			if (loopIndexDelta < 0)
			{
				loopIndexDelta = loopIndexDelta + pages.Count;
			}
			else if (loopIndexDelta >= pages.Count)
			{
				loopIndexDelta = loopIndexDelta - pages.Count;
			}

			return pages.Count - 2;
		}
		else
		{
			return pageIndex;
		}
	}

	#endregion
}
