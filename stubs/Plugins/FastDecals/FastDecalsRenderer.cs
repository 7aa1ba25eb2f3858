// Stand-in for the fast-decals plug-in's single-texture decal renderer (blob shadows). Nothing is drawn: it keeps the
// decals it is given in the current frame; stopRendering drops them, as the plug-in stops rendering.
using System.Collections.Generic;
using UnityEngine;

public class FastDecalsRenderer : MonoBehaviour
{
    public struct Decal
    {
        public Vector3 position;
        public Vector2 size;
        public int frameIndex;
        public Color color;
        public Quaternion rotation;
    }

    public static bool stopRendering = false;

    // Decals drawn in the frame numbered drawnFrame.
    public readonly List<Decal> decals = new List<Decal>();
    public int drawnFrame = -1;

    public void DrawDecal(Vector3 position, Vector2 size, int frameIndex, Color color, Quaternion rotation)
    {
        if (drawnFrame != Time.frameCount)
        {
            decals.Clear();
            drawnFrame = Time.frameCount;
        }
        if (stopRendering)
            return;
        Decal d = new Decal();
        d.position = position;
        d.size = size;
        d.frameIndex = frameIndex;
        d.color = color;
        d.rotation = rotation;
        decals.Add(d);
    }
}
