// Stand-in for the fast-decals plug-in's atlas renderer. Nothing is drawn: it keeps the decals it is given in the
// current frame (position, size, atlas frame, colour, rotation, render type, fill), as a renderer would batch them;
// stopRendering drops them, as the plug-in stops rendering.
using System.Collections.Generic;
using UnityEngine;
using pmjo.FastDecals;

public class FastDecalsAtlasRenderer : MonoBehaviour
{
    public struct Decal
    {
        public Vector3 position;
        public Vector2 size;
        public int frameIndex;
        public Color color;
        public Quaternion rotation;
        public FastDecals.RenderType renderType;
        public float fillAmount;
    }

    public static bool stopRendering = false;

    public FastDecalsAtlas atlas = new FastDecalsAtlas();

    // Decals drawn in the frame numbered drawnFrame.
    public readonly List<Decal> decals = new List<Decal>();
    public int drawnFrame = -1;

    public void DrawDecal(Vector3 position, Vector2 size, int frameIndex, Color color, Quaternion rotation,
        FastDecals.RenderType renderType = FastDecals.RenderType.Filled, float fillAmount = 1f)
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
        d.renderType = renderType;
        d.fillAmount = fillAmount;
        decals.Add(d);
    }
}
