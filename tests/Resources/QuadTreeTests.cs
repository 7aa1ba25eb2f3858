/*
 * Fills a quad tree with a 13 by 13 grid of small boxes, forcing it to split. It then checks that
 * a range query returns exactly the boxes inside the range, that an item is reported in several
 * quads, and that a box outside the root bounds is refused.
 */
using System.Collections.Generic;
using PriroTia;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    public class QuadTreeTests
    {
        [Fact]
        public void QueryReturnsTheItemsInRangeAfterSplits()
        {
            // The tree is built with its root box at the origin, a capacity of 2 and a minimum
            // size of 1.
            var tree = new FQuadTree<int>(new FAABB(new Vector2(0, 0), new Vector2(64, 64)), 2, 1f);
            int id = 0;
            // Ids run row by row, id = 13 * ((x + 60) / 10) + (y + 60) / 10. For example, x = 20
            // and y = 30 gives 13 * 8 + 9.
            for (int x = -60; x <= 60; x += 10)
                for (int y = -60; y <= 60; y += 10)
                    Assert.True(tree.Insert(id++, new FAABB(new Vector2(x, y), new Vector2(1, 1))));

            var found = tree.QueryRange(new FAABB(new Vector2(25, 25), new Vector2(10, 10)), new List<int>());
            found.Sort();
            // the items at x, y in {20, 30} (plus the neighbours touching the range at 15 and 35: none)
            Assert.Equal(new List<int> { 8 * 13 + 8, 8 * 13 + 9, 9 * 13 + 8, 9 * 13 + 9 }, found);

            var full = new List<FQuadTree<int>>();
            tree.GetQuadsContainsItem(0, full);
            // More than one quad holds item 0, which only happens once the tree has split.
            Assert.True(full.Count > 1);
            // Insert returns false for a box outside the root bounds, and the item is not added.
            Assert.False(tree.Insert(-1, new FAABB(new Vector2(100, 0), new Vector2(1, 1))));
        }
    }
}
