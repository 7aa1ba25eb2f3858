/*
 * Replaces a Simple Image's quad with the sprite's own polygon mesh. Each sprite vertex is placed
 * inside the rectangle spanned by the quad, at the position it holds within the sprite's bounds.
 * The effect is skipped when the image is not Simple, has no sprite, the sprite has only 6 indices
 * (a plain quad), or the incoming mesh is not 4 vertices.
 */
using System.Collections.Generic;
using UnityEngine.Sprites;

namespace UnityEngine.UI.Extensions
{
    [AddComponentMenu("UI/Effects/PolygonImage", 16), RequireComponent(typeof(UnityEngine.UI.Image))]
    public class PolygonImage : BaseMeshEffect
    {
        protected PolygonImage()
        {
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            Image image = GetComponent<UnityEngine.UI.Image>();
            if (image.type != UnityEngine.UI.Image.Type.Simple)
                return;

            var sprite = image.overrideSprite;
            if (sprite == null || sprite.triangles.Length == 6)
                return;

            if (vh.currentVertCount != 4)
                return;

            var v = new UIVertex();
            // In a Simple image's quad, vertex 0 is the bottom-left corner and vertex 2 is the
            // top-right corner.
            vh.PopulateUIVertex(ref v, 0);
            Vector2 vmin = v.position;
            vh.PopulateUIVertex(ref v, 2);
            Vector2 vmax = v.position;

            int vertexCount = sprite.vertices.Length;
            var vertices = new List<UIVertex>(vertexCount);
            Vector2 vCenter = sprite.bounds.center;
            Vector2 vScale = new Vector2(1 / sprite.bounds.size.x, 1 / sprite.bounds.size.y);
            for (int i = 0; i < vertexCount; i++)
            {
                v = new UIVertex();
                // The fraction across the bounds is 0 at the left edge, 0.5 at the centre and 1 at
                // the right edge. Example: centre 0, width 2 and x = -1 give (-1 - 0) * 0.5 + 0.5
                // = 0, which lands on vmin.x.
                float ratex = (sprite.vertices[i].x - vCenter.x) * vScale.x + .5f;
                float ratey = (sprite.vertices[i].y - vCenter.y) * vScale.y + .5f;
                v.position = new Vector2(Mathf.Lerp(vmin.x, vmax.x, ratex), Mathf.Lerp(vmin.y, vmax.y, ratey));
                v.color = image.color;
                v.uv0 = sprite.uv[i];
                vertices.Add(v);
            }

            int indexCount = sprite.triangles.Length;
            var triangles = new List<int>(indexCount);
            for (int i = 0; i < indexCount; i++)
                triangles.Add(sprite.triangles[i]);

            // The quad is cleared first, so only the polygon is drawn.
            vh.Clear();
            vh.AddUIVertexStream(vertices, triangles);
        }
    }
}
