/*
 * Stores scene objects in a quadtree that splits each node's box into four along x and z while
 * keeping its full height, and answers detector or box queries by walking down from a root. Insert
 * pushes an object to the deepest node, up to a depth limit, whose box wholly contains it, and
 * creates the four children the first time they are needed. Trigger and the query methods skip a
 * whole subtree as soon as its node fails the test, then test each stored item on its own. A
 * foliage subclass adds helpers that route single points into the blocks already stored in a tree
 * and drop blocks that received none.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PriroTia
{
    /// <summary>
    /// Adds static helpers for trees whose items are foliage billboard blocks; the helpers accept
    /// any node of that item type, not only instances of this subclass.
    /// </summary>
    public class FQuadTreeFoliageBlockNode : FQuadTreeNode<FoliageBillboardBlock>
    {
        public FQuadTreeFoliageBlockNode(Bounds _bounds, uint _depth) : base(_bounds, _depth)
        {

        }

        /// <summary>
        /// Removes each block whose foliages list is still null, as it is when the block's Insert
        /// never accepted a point, at this node and at every descendant. Walking the list from the
        /// end keeps RemoveAt from shifting an unvisited item into the slot just checked.
        /// </summary>
        public static void RemoveEmptyBlock(FQuadTreeNode<FoliageBillboardBlock> root)
        {
            for(int i = root.items.Count - 1; i >= 0; --i)
            {
                if (root.items[i].foliages == null)
                {
                    root.items.RemoveAt(i);
                }
            }

            if (root.childNodes == null)
                return;

            for(int j = 0; j < root.childNodes.Length; ++j)
            {
                RemoveEmptyBlock(root.childNodes[j]);
            }
        }

        /// <summary>
        /// Returns true once the point lands in a block. It tries the blocks stored at this node
        /// first, in list order, then the children in index order, depth first. Returns false when
        /// the point is outside this node or when no block at or below it contains the point, so
        /// such a point is dropped.
        /// </summary>
        public static bool InsertFoliage(FQuadTreeNode<FoliageBillboardBlock> root, Vector3 foliage)
        {
            //quard tree node contains the foliage
            if (!root.bounds.Contains(foliage))
            {
                return false;
            }

            //check current all chunk blocks all full or not
            for (int i = 0; i < root.items.Count; ++i)
            {
                if (root.items[i].Insert(foliage))
                {
                    return true;
                }
            }

            //insert the foliage into the child blocks
            if (root.childNodes == null)
                return false;

            for (int j = 0; j < root.childNodes.Length; j++)
            {
                if (InsertFoliage(root.childNodes[j], foliage))
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// T exposes bounds through IObject; containment and intersection tests on those bounds decide
    /// where items are stored and which ones are returned.
    /// </summary>
    [Serializable]
    public class FQuadTreeNode<T> where T : IObject
    {
        public const uint ChildCnt = 4;
        public List<T> items;
        /// <summary>
        /// Null until an Insert below the depth limit first splits this node; after that it holds
        /// ChildCnt nodes.
        /// </summary>
        public FQuadTreeNode<T>[] childNodes = null;
        public Bounds bounds;
        /// <summary>
        /// Half the width on x and z but the full height on y, so each child covers a quarter of
        /// the footprint with the parent's vertical extent.
        /// </summary>
        public Vector3 halfSize;
        public uint curDepth;

        public FQuadTreeNode(Bounds _bounds, uint _depth)
        {
            items = new List<T>();
            bounds = _bounds;
            curDepth = _depth;
            halfSize = new Vector3(bounds.size.x / 2.0f, bounds.size.y, bounds.size.z / 2.0f);
        }
        //make this node trigger corresponding event
        public void Trigger(IDetector detector, TriggerHandle<T> handle)
        {
            // A null handle ends the walk before any detector call.
            if (handle == null)
                return;
            //current node out of camera range, end recursive
            if (!detector.IsDetected(bounds))
            {
                return;
            }

            //trigger through all items, the item trigger will decide if it need to show itself
            for (int i = 0; i < items.Count; ++i)
            {
                // The node passing only means the region may hold detected items, so each item is
                // tested again and the handle receives only items the detector accepts.
                if (detector.IsDetected(items[i].bounds))
                {
                    handle.Invoke(items[i]);
                }
            }

            if (childNodes == null || childNodes.Length == 0)
                return;
            //recursive call
            for (int i = 0; i < childNodes.Length; ++i)
            {
                childNodes[i].Trigger(detector, handle);
            }
        }

        /// <summary>
        /// Appends every detected item in this subtree to objInRange and returns that same list, so
        /// a caller that reuses the list has to clear it first.
        /// </summary>
        public List<T> QueryRange(IDetector detector, List<T> objInRange)
        {
            //current node out of camera range, end recursive
            if (!detector.IsDetected(bounds))
            {
                return objInRange;
            }

            //collect all detected items
            for (int i = 0; i < items.Count; ++i)
            {
                if (detector.IsDetected(items[i].bounds))
                {
                    objInRange.Add(items[i]);
                }
            }

            if (childNodes == null)
                return objInRange;
            //recursive call
            for (int i = 0; i < childNodes.Length; ++i)
            {
                childNodes[i].QueryRange(detector, objInRange);
            }

            return objInRange;
        }

        /// <summary>
        /// Works like the box QueryRange, except that once a node's box lies wholly inside
        /// queryBounds, that node and its whole subtree are appended without further tests, because
        /// everything stored there is contained. Example: a query box covering a child's entire
        /// footprint adds that child's items and all of its descendants' items in bulk.
        /// </summary>
        public List<T> QueryAllItemInBounds(Bounds queryBounds, List<T> objInRange, bool isAll = false)
        {
            //If this node is out of query bounds ,stop recursive
            if (!isAll && !queryBounds.Intersects(bounds))
            {
                return objInRange;
            }

            if (!isAll)
            {
                // isAll only turns on here, never off, and is passed down to the children.
                isAll |= GSBoundsEx.IsBoundsContainsBounds(queryBounds, bounds);
            }

            if (isAll)
            {
                objInRange.AddRange(items);
            }
            else
            {
                //check all items if they are in query bounds
                for (int i = 0; i < items.Count; ++i)
                {
                    if (queryBounds.Intersects(items[i].bounds))
                    {
                        objInRange.Add(items[i]);
                    }
                }
            }

            if (childNodes == null)
                return objInRange;

            //recursive call
            for (int i = 0; i < childNodes.Length; ++i)
            {
                childNodes[i]?.QueryAllItemInBounds(queryBounds, objInRange, isAll);
            }

            return objInRange;
        }

        /// <summary>
        /// Collects items whose bounds intersect queryBounds, pruning subtrees whose node box
        /// misses it, and appends them to the given list.
        /// </summary>
        public List<T> QueryRange(Bounds queryBounds, List<T> objInRange)
        {
            //If this node is out of query bounds ,stop recursive
            if (!queryBounds.Intersects(bounds))
            {
                return objInRange;
            }
            //check all items if they are in query bounds
            for (int i = 0; i < items.Count; ++i)
            {
                if (queryBounds.Intersects(items[i].bounds))
                {
                    objInRange.Add(items[i]);
                }
            }

            if (childNodes == null)
                return objInRange;

            //recursive call
            for (int i = 0; i < childNodes.Length; ++i)
            {
                childNodes[i].QueryRange(queryBounds, objInRange);
            }

            return objInRange;
        }

        /// <summary>
        /// Returns false without storing obj when its bounds are not entirely within this node.
        /// Below maxDepth it tries the four children in order and keeps obj in the first that
        /// accepts it. If no child fully contains obj, for instance because it straddles a split
        /// line, obj stays in this node's items. depth is the caller's count, 0 at the root, not
        /// curDepth.
        /// </summary>
        public bool Insert(T obj, uint depth, uint maxDepth)
        {
            if (!GSBoundsEx.IsBoundsContainsBounds(bounds, obj.bounds))
                return false;

            if (depth < maxDepth)
            {
                if (childNodes == null)
                {
                    uint childdepth = depth + 1;
                    childNodes = new FQuadTreeNode<T>[ChildCnt];
                    // Each child center is offset by a quarter of the parent's size on x and z.
                    // Example: a parent centered at (0,0,0) with size 100 has halfSize
                    // (50,100,50), and its children are centered at (-25,0,-25), (-25,0,25),
                    // (25,0,25) and (25,0,-25), each 50 by 100 by 50.
                    Vector3 center = new Vector3(bounds.center.x - halfSize.x * 0.5f, bounds.center.y, bounds.center.z - halfSize.z * 0.5f);
                    childNodes[0] = new FQuadTreeNode<T>(new Bounds(center, halfSize), childdepth);

                    center = new Vector3(bounds.center.x - halfSize.x * 0.5f, bounds.center.y, bounds.center.z + halfSize.z * 0.5f);
                    childNodes[1] = new FQuadTreeNode<T>(new Bounds(center, halfSize), childdepth);

                    center = new Vector3(bounds.center.x + halfSize.x * 0.5f, bounds.center.y, bounds.center.z + halfSize.z * 0.5f);
                    childNodes[2] = new FQuadTreeNode<T>(new Bounds(center, halfSize), childdepth);

                    center = new Vector3(bounds.center.x + halfSize.x * 0.5f, bounds.center.y, bounds.center.z - halfSize.z * 0.5f);
                    childNodes[3] = new FQuadTreeNode<T>(new Bounds(center, halfSize), childdepth);
                }

                for (int i = 0; i < childNodes.Length; i++)
                {
                    if (childNodes[i].Insert(obj, depth + 1, maxDepth))
                    {
                        return true;
                    }
                }
            }

            items.Add(obj);
            return true;
        }
    }
}
