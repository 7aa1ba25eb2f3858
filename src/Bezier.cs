/*
 * A cubic Bézier curve through four points; its parameter is reshaped by a speed curve before the
 * point is evaluated.
 */
using UnityEngine;

public class Bezier
{
    public Vector3 p0;
    public Vector3 p1;
    public Vector3 p2;
    public Vector3 p3;
    public AnimationCurve speedCurve;

    public Bezier(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3, AnimationCurve speedCurve)
    {
        float sd = Vector3.Distance(v0, v3);
        this.p0 = v0;
        this.p1 = v1;
        this.p2 = v2;
        this.p3 = v3;
        this.speedCurve = speedCurve;
    }

    public Vector3 GetPointAtTime(float t)
    {
        // The curve's value at t multiplies t only when positive, and then t is clamped to 0..1.
        // For example, t 0.5 with a value of 1.5 is evaluated at 0.75.
        float speed = speedCurve.Evaluate(t);
        if (speed > 0)
        {
            t *= speed;
        }
        t = Mathf.Clamp(t, 0f, 1f);
        float tt = t * t;
        float ttt = tt * t;
        float u = 1f - t;
        float uu = u * u;
        float uuu = uu * u;
        return p0 * uuu + 3f * p1 * t * uu + 3f * p2 * tt * u + p3 * ttt;
    }
}
