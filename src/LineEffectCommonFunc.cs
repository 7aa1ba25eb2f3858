/*
 * Static helpers for line effects. One looks up a named anchor transform by object id; the others
 * measure a polyline from a start point through a list of end points, as a total or per segment.
 */
using System.Collections.Generic;
using UnityEngine;

public class LineEffectCommonFunc
{
    public static Transform GetTransformWithAnchorName(int id, string nodeName)
    {
        // Returns null when no cache exists for the id or it has no CDataController.
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache != null)
        {
            if (cache.CDataController != null)
            {
                return cache.CDataController.GetAnchorPoint(nodeName);
            }
            return null;
        }
        return null;
    }

    public static float GetTotalLenght(Vector3 startPos, List<Vector3> endPoses)
    {
        // Sums start to p0 to p1 and so on; e.g. start (0,0,0) with (3,0,0),(3,4,0) gives 7, and
        // an empty list gives 0.
        float total = 0f;
        Vector3 lastPos = startPos;

        for (int index = 0; index != endPoses.Count; ++index)
        {
            Vector3 reciprocal = endPoses[index] - lastPos;
            total += reciprocal.magnitude;
            lastPos = endPoses[index];
        }

        return total;
    }

    public static List<float> GetEachLenght(Vector3 startPos, List<Vector3> endPoses, bool bReverse = false)
    {
        List<float> eachLenght = new List<float>();

        Vector3 lastPos = startPos;
        for (int index = 0; index != endPoses.Count; ++index)
        {
            Vector3 reciprocal = endPoses[index] - lastPos;
            if (!bReverse)
            {
                eachLenght.Add(reciprocal.magnitude);
            }
            else
            {
                // Inserting at the front reverses the order, so the same example gives [4, 3]
                // instead of [3, 4].
                eachLenght.Insert(0, reciprocal.magnitude);
            }

            lastPos = endPoses[index];
        }

        return eachLenght;
    }
}
