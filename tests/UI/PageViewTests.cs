/*
 * Exercises a horizontal paged scroll view and its page-dot companion. MakeView builds a 100-wide
 * viewport over a 300-wide content that holds three child pages. Each test resets the headless
 * player and builds a fresh view. It then advances simulated time with Run or Tick and checks the
 * page-change callback, the scroll position and the dot toggles.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // The paged scroll view turns the page on a long drag, eases the scroll rect to it and tells who listens.
    [Collection("player")]
    public class PageViewTests
    {
        /// <summary>
        /// The content is anchored and pivoted at its left middle, so anchoredPosition.x is how far
        /// it is shifted left. Vertical scrolling is off, so only the horizontal position matters,
        /// and the page view is added after scroll.content is set.
        /// </summary>
        static (ScrollRect, UIPageView) MakeView()
        {
            var view = new GameObject("page_view", typeof(RectTransform));
            var viewRt = (RectTransform)view.transform;
            viewRt.sizeDelta = new Vector2(100, 100);
            var content = new GameObject("content", typeof(RectTransform));
            var contentRt = (RectTransform)content.transform;
            contentRt.SetParent(viewRt, false);
            contentRt.anchorMin = contentRt.anchorMax = contentRt.pivot = new Vector2(0, 0.5f);
            contentRt.sizeDelta = new Vector2(300, 100);
            // Each page is an empty RectTransform child of the content; the three children are
            // what the page count 3 in the assertions matches.
            for (int i = 0; i < 3; i++) new GameObject("page" + i, typeof(RectTransform)).transform.SetParent(contentRt, false);
            var scroll = view.AddComponent<ScrollRect>();
            scroll.content = contentRt;
            scroll.vertical = false;
            var pageView = view.AddComponent<UIPageView>();
            return (scroll, pageView);
        }

        [Fact]
        public void DragTurnsToNextPageAndEasesThere()
        {
            HeadlessPlayer.Reset();
            var (scroll, pageView) = MakeView();
            var contentRt = scroll.content;
            var changes = new List<(int, int)>();
            // Every page change is recorded as a (count, index) pair so the test can check both
            // the first report and the latest one.
            pageView.OnPageChanged = (count, index) => changes.Add((count, index));

            // After half a second the view has reported exactly once: three pages, showing page 0.
            HeadlessPlayer.Run(0.5f);
            Assert.Equal(new[] { (3, 0) }, changes);

            // The drag starts at x 200 and ends 0.1 s later at x 150, a 50-pixel pull to the left
            // that the test expects to turn to page 1.
            pageView.OnBeginDrag(new PointerEventData(null) { position = new Vector2(200, 0) });
            HeadlessPlayer.Tick(0.1f);
            pageView.OnEndDrag(new PointerEventData(null) { pressPosition = new Vector2(200, 0), position = new Vector2(150, 0) });
            Assert.Equal((3, 1), changes[changes.Count - 1]);

            // One 30 fps frame later the position has covered only part of the way to page 1's
            // 0.5, so the move is eased rather than instant.
            HeadlessPlayer.Tick(1f / 30);
            float first = scroll.horizontalNormalizedPosition;
            Assert.InRange(first, 0.05f, 0.2f);
            // After 3 s it settles: with three pages over the 0..1 range, page 1 sits at 0.5. The
            // scrollable width is 300 - 100 = 200, and half of it puts the content at x -100.
            HeadlessPlayer.Run(3f);
            Assert.Equal(0.5f, scroll.horizontalNormalizedPosition, 2);
            Assert.Equal(-100f, contentRt.anchoredPosition.x, 0);
        }
    
        // The page dots: one toggle per page, only one on; turning one on scrolls to its page.
        [Fact]
        public void DotsAreExclusiveAndTurnThePage()
        {
            // The dot bar: a toggle group and an inactive toggle prefab that belongs to it.
            HeadlessPlayer.Reset();
            var (scroll, pageView) = MakeView();
            var group = new GameObject("dots", typeof(RectTransform)).AddComponent<ToggleGroup>();
            var prefab = new GameObject("dot", typeof(RectTransform));
            prefab.SetActive(false);
            var prefabToggle = prefab.AddComponent<Toggle>();
            prefabToggle.group = group;
            var markGo = new GameObject("mark");
            // The mark is created inactive and its fields are set before SetActive(true), so its
            // activation code already sees the page view, group and prefab.
            markGo.SetActive(false);
            var mark = markGo.AddComponent<UIPageMark>();
            mark.pageView = pageView;
            mark.toggleGroup = group;
            mark.togglePrefab = prefabToggle;
            markGo.SetActive(true);

            HeadlessPlayer.Run(0.5f);
            // One dot per page, named from 1; the dot of the current page 0 is the only one on.
            Assert.Equal(new[] { "toggle_1", "toggle_2", "toggle_3" }, mark.toggleList.ConvertAll(t => t.name));
            Assert.Equal(new[] { true, false, false }, mark.toggleList.ConvertAll(t => t.isOn));

            // Clicking the third dot turns it on and the others off. After 3 s the view rests on
            // the last page, normalized position 1.
            mark.toggleList[2].OnPointerClick(new PointerEventData(null));
            Assert.Equal(new[] { false, false, true }, mark.toggleList.ConvertAll(t => t.isOn));
            HeadlessPlayer.Run(3f);
            Assert.Equal(1f, scroll.horizontalNormalizedPosition, 2);

            // a page added later gets the next dot
            new GameObject("page3", typeof(RectTransform)).transform.SetParent(scroll.content, false);
            // A fourth child added to the content gets a fourth dot within 0.1 s.
            HeadlessPlayer.Run(0.1f);
            Assert.Equal(new[] { "toggle_1", "toggle_2", "toggle_3", "toggle_4" }, mark.toggleList.ConvertAll(t => t.name));
        }
    }
}
