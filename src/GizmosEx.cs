/*
 * Draws a camera's view volume as wireframe gizmos. Both public methods pass eight clip-space cube
 * corners to DrawProjection. DrawProjection maps each corner through the inverse projection matrix
 * into camera space, then through cameraToWorldMatrix into world space, and then draws twelve
 * edges. The extended variant moves the left, right, bottom and top faces in clip units, so the
 * drawn volume can be wider or narrower than the real frustum.
 */
using UnityEngine;
using System.Xml.Serialization;

public static class GizmosEx
{
    public static void DrawViewFrustum (Camera camera, Color color)
    {
        // Corners of the clip cube span -1 to 1 on every axis. In Unity's OpenGL-style clip space,
        // z -1 is the near plane and z 1 is the far plane; the first four corners form the bottom
        // face and the last four form the top face.
        DrawProjection(camera, new Vector3(-1f, -1f, -1f),
            new Vector3(1f, -1f, -1f),
            new Vector3(1f, -1f, 1f),
            new Vector3(-1f, -1f, 1f),
            new Vector3(-1f, 1f, -1f),
            new Vector3(1f, 1f, -1f),
            new Vector3(1f, 1f, 1f),
            new Vector3(-1f, 1f, 1f),
            color);
    }

    public static void DrawViewFrustumEx(Camera camera, float leftex, float rightex, float downex, float upex, Color color)
    {
        // Offsets are added in clip units, where the full view width is 2. For example, leftex
        // -0.5 and rightex 0.5 each push a side out by a quarter of the view width.
        DrawProjection(camera, new Vector3(-1f + leftex, -1f + downex, -1f),
            new Vector3(1f + rightex, -1f + downex, -1f),
            new Vector3(1f + rightex, -1f + downex, 1f),
            new Vector3(-1f + leftex, -1f + downex, 1f),
            new Vector3(-1f + leftex, 1f + upex, -1f),
            new Vector3(1f + rightex, 1f + upex, -1f),
            new Vector3(1f + rightex, 1f + upex, 1f),
            new Vector3(-1f + leftex, 1f + upex, 1f),
            color);
    }

    static void DrawProjection(Camera camera, Vector3 pj1, Vector3 pj2, Vector3 pj3, Vector3 pj4, Vector3 pj5, Vector3 pj6, Vector3 pj7, Vector3 pj8, Color color)
    {
        // MultiplyPoint applies the perspective divide, so each clip corner comes back as a
        // camera-space point on the near or far plane.
        var p1 = camera.projectionMatrix.inverse.MultiplyPoint(pj1);
        var p2 = camera.projectionMatrix.inverse.MultiplyPoint(pj2);
        var p3 = camera.projectionMatrix.inverse.MultiplyPoint(pj3);
        var p4 = camera.projectionMatrix.inverse.MultiplyPoint(pj4);
        var p5 = camera.projectionMatrix.inverse.MultiplyPoint(pj5);
        var p6 = camera.projectionMatrix.inverse.MultiplyPoint(pj6);
        var p7 = camera.projectionMatrix.inverse.MultiplyPoint(pj7);
        var p8 = camera.projectionMatrix.inverse.MultiplyPoint(pj8);

        p1 = camera.cameraToWorldMatrix.MultiplyPoint(p1);
        p2 = camera.cameraToWorldMatrix.MultiplyPoint(p2);
        p3 = camera.cameraToWorldMatrix.MultiplyPoint(p3);
        p4 = camera.cameraToWorldMatrix.MultiplyPoint(p4);
        p5 = camera.cameraToWorldMatrix.MultiplyPoint(p5);
        p6 = camera.cameraToWorldMatrix.MultiplyPoint(p6);
        p7 = camera.cameraToWorldMatrix.MultiplyPoint(p7);
        p8 = camera.cameraToWorldMatrix.MultiplyPoint(p8);

        Gizmos.color = color;

        // Bottom ring p1 to p4 first, then the top ring p5 to p8, then four vertical edges joining
        // matching corners.
        Gizmos.DrawLine(p1, p2);
        Gizmos.DrawLine(p2, p3);
        Gizmos.DrawLine(p3, p4);
        Gizmos.DrawLine(p4, p1);

        Gizmos.DrawLine(p5, p6);
        Gizmos.DrawLine(p6, p7);
        Gizmos.DrawLine(p7, p8);
        Gizmos.DrawLine(p8, p5);

        Gizmos.DrawLine(p1, p5);
        Gizmos.DrawLine(p2, p6);
        Gizmos.DrawLine(p3, p7);
        Gizmos.DrawLine(p4, p8);
    }
}
