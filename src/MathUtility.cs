/*
 * Quaternion helpers: one replaces a NaN-bearing rotation with a fallback, the other copies
 * components.
 */
using UnityEngine;

public static class MathUtility
{
    // 四元数含 NaN 时返回 fallback
    public static Quaternion NaNSafeQuaternion(Quaternion q, Quaternion fallback)
    {
        if (float.IsNaN(q.x) || float.IsNaN(q.y) || float.IsNaN(q.z) || float.IsNaN(q.w))
        {
            return fallback;
        }
        return q;
    }

    // 把 src 的分量拷入 dst 并返回 dst
    public static Quaternion CopyQuaternion(Quaternion dst, Quaternion src)
    {
        // Quaternion is a struct, so dst is a local copy; callers get the result only from the
        // return value.
        dst.x = src.x;
        dst.y = src.y;
        dst.z = src.z;
        dst.w = src.w;
        return dst;
    }
}
