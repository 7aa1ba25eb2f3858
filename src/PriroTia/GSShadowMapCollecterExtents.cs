/*
 * Computes one light-space box enclosing a list of world bounds by reading each bounds' corners
 * into a single reused 8-point array and growing the box over them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PriroTia
{
    public partial class GSShadowMapCollecter
    {
        // The box in light space that holds the 8 corners of every bounds.
        void GetRenderersExtents(List<Bounds> boundsList, Matrix4x4 lightWorldToLocal, out Bounds extents)
        {
            Vector3[] points = new Vector3[8];
            extents = new Bounds();
            for (int i = 0; i < boundsList.Count; i++)
            {
                GetBoundsPoints(boundsList[i], points, lightWorldToLocal);
                for (int j = 0; j < points.Length; j++)
                {
                    // The very first corner seeds the box so the origin is not swept in; an empty
                    // list leaves extents as a default Bounds.
                    if (i == 0 && j == 0)
                        extents = new Bounds(points[0], Vector3.zero);
                    else
                        extents.Encapsulate(points[j]);
                }
            }
        }
    }
}
