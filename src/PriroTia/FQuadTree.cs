/*
 * A generic quadtree over 2D FAABB boxes that Unity can serialize. Insert places an item by its
 * box center. A node holds up to nodeCapicity items, then splits into four children and passes
 * items on; if its half extents are too small to split, its capacity grows instead. Split pushes
 * down only the items whose boxes touch a single child, so boxes crossing a center line stay in
 * the parent. QueryRange collects items whose boxes intersect a range, and GetQuadsContainsItem
 * lists nodes holding more than a given count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace PriroTia
{
    [System.Serializable]
    public class FQuadTree<T>
    {
        [SerializeField]
        List<FNode<T>> nodes = null;
        [SerializeField]
        FAABB boundary;
        /// <summary>
        /// The children stay null until Split creates all four together. The first digit is the x
        /// side and the second the y side, with 0 meaning below center, so q01 is low x and high y.
        /// </summary>
        [SerializeField]
        FQuadTree<T> q00 = null;
        [SerializeField]
        FQuadTree<T> q01 = null;
        [SerializeField]
        FQuadTree<T> q11 = null;
        [SerializeField]
        FQuadTree<T> q10 = null;

        /// <summary>
        /// Grows by one each time a node too small to split takes another item, and Split passes
        /// the current value on to the children.
        /// </summary>
        public uint nodeCapicity = 4;
        public float minQuadSize = 1.0f;
        public FQuadTree(FAABB _boundary, uint _nodeCapicity,float _minQuadSize)
        {
            boundary = _boundary;
            nodeCapicity = _nodeCapicity;
            minQuadSize = _minQuadSize;
            nodes = new List<FNode<T>>();
        }
        /// <summary>
        /// Returns false when the center lies outside this node, which lets the parent try the next
        /// child.
        /// </summary>
        public bool Insert(FNode<T> node)
        {
            if (!boundary.IsContainsPt(node.box.center))
            {
                return false;
            }

            if (nodes.Count < nodeCapicity)
            {
                nodes.Add(node);
                return true;
            }

            if (q00 == null)
            {
                // Compares squares, so a node splits only while both half extents exceed
                // minQuadSize. With minQuadSize 1, a node of half extents 2 by 2 splits into
                // 1-by-1 children, which never split.
                if (boundary.halfWidth * boundary.halfWidth > (minQuadSize * minQuadSize) && boundary.halfLength * boundary.halfLength > (minQuadSize * minQuadSize))
                {
                    Split();
                }
                else
                {
                    nodeCapicity += 1;
                    nodes.Add(node);
                    return true;
                }
            }

            // Unlike Split, a new item goes to the first child that accepts its center, even if
            // its box crosses the center lines.
            if (q00.Insert(node))
            {
                return true;
            }

            if (q01.Insert(node))
            {
                return true;
            }
            if (q11.Insert(node))
            {
                return true;
            }
            if (q10.Insert(node))
            {
                return true;
            }
            Debug.LogError("Object can't insert in quadtree for unkown reason, this should not happened!");
            return false;

        }

        /// <summary>
        /// Same steps as the other overload, wrapping the item and box in a new FNode only where it
        /// gets stored.
        /// </summary>
        public bool Insert(T item, FAABB _box)
        {

            if (!boundary.IsContainsPt(_box.center))
            {
                return false;
            }

            if (nodes.Count < nodeCapicity)
            {
                nodes.Add(new FNode<T>(item, _box));
                return true;
            }

            if (q00 == null)
            {
                if (boundary.halfWidth * boundary.halfWidth > (minQuadSize * minQuadSize) && boundary.halfLength * boundary.halfLength > (minQuadSize * minQuadSize))
                {
                    Split();
                }
                else
                {
                    nodeCapicity += 1;
                    nodes.Add(new FNode<T>(item, _box));
                    return true;
                }
            }

            if (q00.Insert(item, _box))
            {
                return true;
            }

            if (q01.Insert(item, _box))
            {
                return true;
            }
            if (q11.Insert(item, _box))
            {
                return true;
            }
            if (q10.Insert(item, _box))
            {
                return true;
            }
            Debug.LogError("Object can't insert in quadtree for unkown reason, this should not happened!");
            return false;

        }

        /// <summary>
        /// A parent centered at (0,0) with half extents (4,4) gets children centered at (±2,±2)
        /// with half extents (2,2). Each existing item moves down only when GetQuads finds exactly
        /// one overlapping child.
        /// </summary>
        void Split()
        {
            var hw = boundary.halfWidth * 0.5f;
            var hh = boundary.halfLength * 0.5f;
            Vector2 range_halfext = new Vector2(hw, hh);
            q00 = new FQuadTree<T>(new FAABB(new Vector2(boundary.center.x - hw, boundary.center.y - hh), range_halfext), nodeCapicity, minQuadSize);
            q01 = new FQuadTree<T>(new FAABB(new Vector2(boundary.center.x - hw, boundary.center.y + hh), range_halfext), nodeCapicity, minQuadSize);
            q11 = new FQuadTree<T>(new FAABB(new Vector2(boundary.center.x + hw, boundary.center.y + hh), range_halfext), nodeCapicity, minQuadSize);
            q10 = new FQuadTree<T>(new FAABB(new Vector2(boundary.center.x + hw, boundary.center.y - hh), range_halfext), nodeCapicity, minQuadSize);
            List<FNode<T>> new_nodes = new List<FNode<T>>();
            for (int i = 0; i < nodes.Count; i++)
            {
                FQuadTree<T>[] quads = new FQuadTree<T>[4];
                int found = GetQuads(nodes[i].box, quads);
                if (found == 1)
                {
                    quads[0].nodes.Add(nodes[i]);
                }
                else
                {
                    new_nodes.Add(nodes[i]);
                }
            }
            nodes = new_nodes;
        }

        /// <summary>
        /// Returns how many children the box overlaps, filled in the order q00, q10, q01, q11, with
        /// edges on the center line counting for both sides. For example, a box from (-1,1) to
        /// (3,2) around center (0,0) matches q01 and q11, giving 2.
        /// </summary>
        int GetQuads(FAABB box, FQuadTree<T>[] quads)
        {
            int found = 0;
            bool isMinXLeft = box.min.x <= boundary.center.x;
            bool isMinYDown = box.min.y <= boundary.center.y;
            bool isMaxXRight = box.max.x >= boundary.center.x;
            bool isMaxYUp = box.max.y >= boundary.center.y;

            if (isMinXLeft && isMinYDown)
            {
                quads[found++] = q00;
            }
            if (isMaxXRight && isMinYDown)
            {
                quads[found++] = q10;
            }
            if (isMinXLeft && isMaxYUp)
            {
                quads[found++] = q01;
            }
            if (isMaxXRight && isMaxYUp)
            {
                quads[found++] = q11;
            }
            return found;
        }

        /// <summary>
        /// Appends to and returns the caller's list, and skips any subtree whose boundary misses
        /// the range. Items are tested by their own boxes, so items kept in a parent are still
        /// found.
        /// </summary>
        public List<T> QueryRange(FAABB range, List<T> objInRange)
        {
            if (!boundary.IntersectAABB(range))
            {
                return objInRange;
            }
            for (int i = 0; i < nodes.Count; i++)
            {
                FNode<T> pNode = nodes[i];
                if (pNode.box.IntersectAABB(range))
                {
                    T obj = nodes[i].item;
                    objInRange.Add(obj);
                }
            }

            if (q00== null)
            {
                return objInRange;
            }
            q00.QueryRange(range, objInRange);
            q01.QueryRange(range, objInRange);
            q11.QueryRange(range, objInRange);
            q10.QueryRange(range, objInRange);
            return objInRange;

        }

        /// <summary>
        /// Walks the tree depth-first and adds each node holding strictly more than minItemCnt
        /// items at its own level; items in children are not counted.
        /// </summary>
        public void GetQuadsContainsItem(int minItemCnt,List<FQuadTree<T>> quads)
        {
            if (nodes.Count> minItemCnt)
            {
                quads.Add(this);
            }
            if (q00 == null)
            {
                //has no children
                return;
            }
            q00.GetQuadsContainsItem(minItemCnt,quads);
            q01.GetQuadsContainsItem(minItemCnt,quads);
            q11.GetQuadsContainsItem(minItemCnt,quads);
            q10.GetQuadsContainsItem(minItemCnt,quads);
        }
    }
}
