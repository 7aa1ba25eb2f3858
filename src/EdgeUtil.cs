/*
 * The convex outline of a point set (ImageUtil's polygon intersection): the convex hull in
 * counter-clockwise order, without repeated or collinear points.
 */
using System.Collections.Generic;
using UnityEngine;

public static class EdgeUtil
{
    public static List<Vector2> CreateConvexOutside(List<Vector2> points)
    {
        List<Vector2> sorted = new List<Vector2>(points);
        // Points are sorted by x, then by y. Fewer than three points are returned as this sorted
        // copy.
        sorted.Sort((a, b) => a.x != b.x ? a.x.CompareTo(b.x) : a.y.CompareTo(b.y));
        if (sorted.Count < 3)
        {
            return sorted;
        }

        Vector2[] hull = new Vector2[sorted.Count * 2];
        int k = 0;
        for (int i = 0; i < sorted.Count; i++)
        {
            // Cross <= 0 drops right turns and collinear points, which keeps the hull
            // counter-clockwise.
            while (k >= 2 && Cross(hull[k - 2], hull[k - 1], sorted[i]) <= 0)
            {
                k--;
            }
            hull[k++] = sorted[i];
        }
        // The upper pass walks back from the second-to-last point. Setting lower = k + 1 stops it
        // from popping the lower hull.
        for (int i = sorted.Count - 2, lower = k + 1; i >= 0; i--)
        {
            while (k >= lower && Cross(hull[k - 2], hull[k - 1], sorted[i]) <= 0)
            {
                k--;
            }
            hull[k++] = sorted[i];
        }

        // The last hull entry repeats the first point, so it is dropped. For example, a unit
        // square gives (0,0),(1,0),(1,1),(0,1).
        List<Vector2> result = new List<Vector2>(k - 1);
        for (int i = 0; i < k - 1; i++)
        {
            result.Add(hull[i]);
        }
        return result;
    }

    static float Cross(Vector2 o, Vector2 a, Vector2 b)
    {
        return (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);
    }
}
