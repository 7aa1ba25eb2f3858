// Stand-in for the debug-drawing plug-in DebugExtension: only the member the game calls. The circle
// is drawn as line segments through Debug.DrawLine, as the plug-in draws it.
using UnityEngine;

public static class DebugExtension
{
    public static void DrawCircle(Vector3 position, Vector3 up, Color color, float radius = 1.0f)
    {
        up = (up == Vector3.zero ? Vector3.up : up).normalized * radius;
        Vector3 forward = Vector3.Cross(up, Mathf.Abs(up.normalized.x) < 0.9f ? Vector3.right : Vector3.forward).normalized * radius;
        Vector3 right = Vector3.Cross(up, forward).normalized * radius;
        Matrix4x4 matrix = new Matrix4x4();
        matrix.SetColumn(0, right);
        matrix.SetColumn(1, up);
        matrix.SetColumn(2, forward);
        Vector3 last = position + matrix.MultiplyPoint3x4(new Vector3(Mathf.Cos(0), 0, Mathf.Sin(0)));
        for (int i = 1; i <= 90; i++)
        {
            float a = i * 4 * Mathf.Deg2Rad;
            Vector3 next = position + matrix.MultiplyPoint3x4(new Vector3(Mathf.Cos(a), 0, Mathf.Sin(a)));
            Debug.DrawLine(last, next, color);
            last = next;
        }
    }
}
