/*
 * Axis-aligned boxes for spatial tests: FAABB3 is a 3D box with separate half sizes per axis,
 * FAABB is a 2D box over the ground plane, and FNode pairs an item with the FAABB that locates it.
 * Both box types test points and other boxes with inclusive bounds, so a point or box exactly on
 * an edge counts as inside or overlapping. FAABB stores only center and extents. It derives size,
 * min and max from them on each read, and setting min or max rewrites both stored values.
 */
using System;
using UnityEngine;

namespace PriroTia
{
    [Serializable]
    public struct FNode<T>
    {
        public T item;
        public FAABB box;
        public FNode(T _item, FAABB _box)
        {
            item = _item;
            box = _box;
        }
    }

    [Serializable]
    public class FAABB3
    {
        public Vector3 center;
        public float halfWidth;
        public float halfLength;
        public float halfHeight;

        /// <summary>
        /// Parameters arrive as width, height, length but map to x, y, z in that order: width is x,
        /// height is y, length is z.
        /// </summary>
        public FAABB3(Vector3 _center, float _halfWidth, float _halfHeight, float _halfLength)
        {
            center = _center;
            halfWidth = _halfWidth;
            halfLength = _halfLength;
            halfHeight = _halfHeight;
        }

        public Vector3 size
        {
            get
            {
                return new Vector3(halfWidth * 2, halfHeight * 2, halfLength * 2);
            }
        }

        public bool IsContainsPt(float x, float y, float z)
        {
            return Mathf.Abs(x - center.x) <= halfWidth && Mathf.Abs(y - center.y) <= halfHeight && Mathf.Abs(z - center.z) <= halfLength;
        }

        public bool IsContainsPt(Vector3 pos)
        {
            return Mathf.Abs(pos.x - center.x) <= halfWidth && Mathf.Abs(pos.y - center.y) <= halfHeight && Mathf.Abs(pos.z - center.z) <= halfLength;
        }

        public bool IntersectAABB(FAABB3 other)
        {
            // An axis separates the boxes only when one ends before the other starts. For example,
            // this x range of -1 to 1 and another box centered at 3 with half width 2 (range 1 to
            // 5) touch at 1, so neither test holds and x does not separate them.
            if (other.center.x + other.halfWidth < center.x - halfWidth || other.center.x - other.halfWidth > center.x + halfWidth)
            {
                return false;
            }

            if (other.center.y + other.halfHeight < center.y - halfHeight || other.center.y - other.halfHeight > center.y + halfHeight)
            {
                return false;
            }

            if (other.center.z + other.halfLength < center.z - halfLength || other.center.z - other.halfLength > center.z + halfLength)
            {
                return false;
            }
            return true;
        }
    }


    [Serializable]
    public struct FAABB
    {
        [SerializeField]
        private Vector2 _center;
        [SerializeField]
        private Vector2 _extents;

        public FAABB(FAABB other)
        {
            _center = other.center;
            _extents = other.extents;
        }

        /// <summary>
        /// Takes the world x and z of a 3D position as the box's 2D x and y and drops height, so
        /// (4, 9, 7) gives center (4, 7).
        /// </summary>
        public FAABB(Vector3 _Center, Vector2 _Extents)
        {
            _center.x = _Center.x;
            _center.y = _Center.z;
            _extents = _Extents;
        }

        public FAABB(Vector2 _Center, Vector2 _Extents)
        {
            _center = _Center;
            _extents = _Extents;
        }

        public Vector2 center { get { return _center; } set { _center = value; } }
        public Vector2 extents { get { return _extents; } set { _extents = value; } }

        public float halfWidth { get { return _extents.x; } }
        public float halfLength { get { return _extents.y; } }

        public Vector2 size
        {
            get
            {
                return _extents * 2.0F;
            }
            // Setting size keeps the center fixed and stores half the value as extents.
            set
            {
                _extents = value * 0.5F;
            }
        }

        public Vector2 min
        {
            get
            {
                return _center - _extents;
            }
            // The current max is read before anything changes, so the opposite corner stays put:
            // with min (0,0) and max (4,2), setting min = (2,0) yields extents (1,1) and center
            // (3,1).
            set
            {
                SetMinMax(value, max);
            }
        }

        public Vector2 max
        {
            get
            {
                return _center + _extents;
            }
            set
            {
                SetMinMax(min, value);
            }
        }

        public void SetMinMax(Vector2 min, Vector2 max)
        {
            // Extents are half the span and the center sits extents past min, so min (0,0) and max
            // (4,2) give extents (2,1) and center (2,1).
            _extents = (max - min) * 0.5F;
            _center = min + _extents;
        }

        public bool IsContainsPt(float x, float y)
        {
            return Mathf.Abs(x - _center.x) <= _extents.x && Mathf.Abs(y - _center.y) <= _extents.y;
        }

        public bool IsContainsPt(Vector2 pos)
        {
            return Mathf.Abs(pos.x - _center.x) <= _extents.x && Mathf.Abs(pos.y - _center.y) <= _extents.y;
        }

        public bool IntersectAABB(FAABB other)
        {
            // Overlap fails only if one box lies wholly past the other on x or y; shared edges
            // count as overlap.
            if (other.max.x < min.x || other.min.x > max.x || other.max.y < min.y || other.min.y > max.y)
            {
                return false;
            }
            return true;
        }

        public bool IsIntersect(FAABB other)
        {
            return false;
        }

        public override string ToString()
        {
            return string.Format("Center:{0}, Extents:{1}", _center, _extents);
        }

        public void DrawBounds(Color color)
        {
            Gizmos.color = color;
            // The 2D center and size widen to Vector3 with z set to 0, so the wire square is drawn
            // in the XY plane.
            Gizmos.DrawWireCube(_center, size);
        }
    }
}
