/*
 * Holds one AR hit: its world position, its rotation and the full transform matrix.
 */
using UnityEngine;
using UnityEngine.XR.iOS;

public class LuaARHitTestResult
{
    public Vector3 position;

    public Quaternion rotation;

    public Matrix4x4 matrix;
}
