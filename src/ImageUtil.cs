/*
 * Plane geometry on Vector2 lists: an even-odd containment test, a segment intersection, and an
 * overlap that gathers edge crossings and contained vertices, then passes them to
 * EdgeUtil.CreateConvexOutside.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImageUtil
{
    /// <summary>
    /// Counts crossings of a rightward ray from p; an odd count means inside. Edges wrap from the
    /// last vertex back to the first.
    /// </summary>
    public static bool Contains(Vector2 p, List<Vector2> vertices)
    {
        int nCross = 0;
        for (int i = 0, count = vertices.Count; i < count; i++)
        {
            Vector2 p1 = vertices[i];
            Vector2 p2 = vertices[(i + 1) % count];
            // The half-open test counts a shared vertex once and skips horizontal edges, which
            // would divide by zero below.
            if (p1.y <= p.y && p2.y > p.y || p1.y > p.y && p2.y <= p.y)
            {
                // For edge (0,0)-(2,4) and p=(0.5,2), the edge's x at that height is 1, so this
                // edge counts.
                if (p.x < p1.x + (p.y - p1.y) / (p2.y-p1.y) * (p2.x - p1.x))
                {
                    nCross++;
                }
            }
        }
        return (nCross % 2 == 1);
    }

    /// <summary>
    /// True when a lies between X0 and X1 in either order, ends included with a small tolerance;
    /// Between(2, 3, 1) meets the first clause.
    /// </summary>
    public static bool Between(float a, float X0, float X1)
    {
        float fromX0 = a - X0;
        float fromX1 = a - X1;
        if ((fromX0 < 0.00000001 && fromX1 > -0.00000001) || (fromX1 < 0.000001 && fromX0 > -0.00000001))
            return true;
        else
            return false;
    }

    /// <summary>
    /// Vertical segments are handled apart because their slope is undefined; two vertical segments
    /// return false.
    /// </summary>
    public static bool GetIntersection(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, out Vector2 interPoint)
    {
        interPoint = Vector2.zero;
        if (Mathf.Abs(p1.x - p2.x) < 0.000001 && Mathf.Abs(p3.x - p4.x) < 0.000001)
            return false;
        float x, y;
        if (Mathf.Abs(p1.x - p2.x) < 0.000001)
        {
            if (Between(p1.x, p3.x, p4.x))
            {
                float k2 = (p4.y - p3.y) / (p4.x - p3.x);
                x = p1.x;
                y = k2 * (x - p3.x) + p3.y;
                if (Between(y, p1.y, p2.y))
                {
                    interPoint.x = x;
                    interPoint.y = y;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else if (Mathf.Abs(p3.x - p4.x) < 0.000001)
        {
            if (Between(p3.x, p1.x, p2.x))
            {
                float k1 = (p2.y - p1.y) / (p2.x - p1.x);
                x = p3.x; y = k1 * (x - p2.x) + p2.y;
                if (Between(y, p3.y, p4.y))
                {
                    interPoint.x = x;
                    interPoint.y = y;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        float k_1, k_2;
        k_1 = (p2.y - p1.y) / (p2.x - p1.x);
        k_2 = (p4.y - p3.y) / (p4.x - p3.x);
        // Parallel segments return false, even overlapping collinear ones.
        if (Mathf.Abs(k_1 - k_2) < 0.000001)
            return false;
        // Solves k_1(x - p1.x) + p1.y = k_2(x - p3.x) + p3.y; for (0,0)-(2,2) and (0,2)-(2,0) this
        // gives x = 1, y = 1.
        x = (p3.y - p1.y - k_2 * p3.x + k_1 * p1.x) / (k_1 - k_2);
        y = k_1 * (x - p1.x) + p1.y;
        // Checking x alone suffices because neither segment is vertical here.
        if (Between(x, p1.x, p2.x) && Between(x, p3.x, p4.x))
        {
            interPoint.x = x;
            interPoint.y = y;
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Returns false with an empty list when either polygon has fewer than three vertices or
    /// nothing overlaps.
    /// </summary>
    public static bool PolygonClip(List<Vector2> poly1, List<Vector2> poly2, out List<Vector2> interPoly)
    {
        interPoly = new List<Vector2>();

        if (poly1.Count < 3 || poly2.Count < 3)
            return false;

        Vector2 intersectPoint;
        for (int i = 0; i < poly1.Count; i++)
        {
            int poly1_next_idx = (i + 1) % poly1.Count;
            for (int j = 0; j < poly2.Count; j++)
            {
                int poly2_next_idx = (j + 1) % poly2.Count;
                if (GetIntersection(poly1[i], poly1[poly1_next_idx],
                                    poly2[j], poly2[poly2_next_idx],
                                    out intersectPoint))
                    interPoly.Add(intersectPoint);

            }
        }
        for (int i = 0; i < poly1.Count; i++)
        {
            if (Contains(poly1[i], poly2))
                interPoly.Add(poly1[i]);
        }
        for (int i = 0; i < poly2.Count; i++)
        {
            if (Contains(poly2[i], poly1))
                interPoly.Add(poly2[i]);
        }
        if (interPoly.Count <= 0)
            return false;
        interPoly = EdgeUtil.CreateConvexOutside(interPoly);
        return true;
    }
}
