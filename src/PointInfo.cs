/*
 * Holds a transform, id, node name and last position; Clear restores every field, with -1 as the
 * unset id.
 */
using UnityEngine;

public class PointInfo
{
    public Transform trans = null;
    public int id = -1;
    public string nodeName = string.Empty;

    public Vector3 lastPos = Vector3.zero;

    public void Clear()
    {
        trans = null;
        id = -1;
        nodeName = string.Empty;
        lastPos = Vector3.zero;
    }
}
