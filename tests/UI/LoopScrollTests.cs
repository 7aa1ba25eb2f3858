/*
 * Builds a 100×300 view with a top-anchored content holding a vertical layout group, and fills a
 * LoopVerticalScrollRect of 50 rows of 100 px from an inactive prefab. It then drags the list 2000
 * px up over 40 frames. The test Cell records the index the list hands each row, so the checks
 * read both how many rows are alive and which part of the list they show.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // The recycling vertical list keeps about the visible count of items alive as it is dragged.
    [Collection("player")]
    public class LoopScrollTests
    {
        /// <summary>
        /// ScrollCellIndex is private and has no caller here, so the list reaches it by name.
        /// </summary>
        public class Cell : MonoBehaviour
        {
            /// <summary>
            /// -1 marks a row that was never given an index.
            /// </summary>
            public int index = -1;
            void ScrollCellIndex(int i) { index = i; }
        }

        [Fact]
        public void DraggingRecyclesItems()
        {
            HeadlessPlayer.Reset();
            var prefab = new GameObject("item", typeof(RectTransform));
            // 100 px rows in a 300 px view: three fit, plus partly visible ones, hence the 3 to 5
            // range after the fill.
            prefab.AddComponent<LayoutElement>().preferredHeight = 100;
            prefab.AddComponent<Cell>();
            prefab.SetActive(false);

            var view = new GameObject("list", typeof(RectTransform));
            ((RectTransform)view.transform).sizeDelta = new Vector2(100, 300);
            var content = (RectTransform)new GameObject("content", typeof(RectTransform)).transform;
            content.SetParent(view.transform, false);
            // Stretched along the top with its pivot on the top edge, so rows grow downward and
            // the layout group sets the height.
            content.anchorMin = new Vector2(0, 1);
            content.anchorMax = new Vector2(1, 1);
            content.pivot = new Vector2(0.5f, 1);
            content.sizeDelta = Vector2.zero;
            var group = content.gameObject.AddComponent<VerticalLayoutGroup>();
            // Without this the group would stretch rows instead of keeping their 100 px preferred
            // height.
            group.childForceExpandHeight = false;
            // Inactive while the list is configured, so it starts with its content, prefab and
            // count in place.
            view.SetActive(false);
            var list = view.AddComponent<LoopVerticalScrollRect>();
            list.content = content;
            list.horizontal = false;
            list.itemPrefab = prefab;
            list.totalCount = 50;
            view.SetActive(true);

            list.RefillCells();
            var alive = content.GetComponentsInChildren<Cell>().ToList();
            Assert.InRange(alive.Count, 3, 5);
            // The first fill starts at row 0 with consecutive indices.
            Assert.Equal(Enumerable.Range(0, alive.Count), alive.Select(c => c.index));

            // Each of the 40 steps raises the pointer 50 px and runs one 1/30 s frame, 2000 px in
            // all.
            var drag = new PointerEventData(null) { position = Vector2.zero };
            list.OnBeginDrag(drag);
            for (int i = 1; i <= 40; i++)
            {
                drag.position = new Vector2(0, i * 50);
                list.OnDrag(drag);
                HeadlessPlayer.Tick(1f / 30);
            }
            list.OnEndDrag(drag);

            alive = content.GetComponentsInChildren<Cell>().ToList();
            // Of 50 rows only a handful are live and the content never holds more than 10
            // children.
            Assert.InRange(alive.Count, 3, 7);
            Assert.True(content.childCount <= 10);
            // 2000 px down a list of 100 px rows: the first row in view is about the 20th.
            var top = alive.OrderBy(c => c.index).First(c => ((RectTransform)c.transform).position.y - 50 < 150);
            Assert.InRange(top.index, 18, 21);
        }
    }
}
