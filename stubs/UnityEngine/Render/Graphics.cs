// Headless stand-in for the Unity engine: Graphics, GL and Gizmos. Nothing is drawn; draw calls are counted (the frame's instanced draws kept), and
// copies between textures keep their pixels where both sides hold any.
namespace UnityEngine
{
    public static class Graphics
    {
        /// <summary>Stand-in record: the number of meshes drawn (instanced draws count each instance).</summary>
        public static int drawnMeshCount { get; private set; }

        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties, bool castShadows) { drawnMeshCount++; }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties, bool castShadows, bool receiveShadows) { drawnMeshCount++; }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties, Rendering.ShadowCastingMode castShadows, bool receiveShadows) { drawnMeshCount++; }
        /// <summary>Stand-in record: this frame's instanced draws, each with its material and a copy of its property block
        /// (Unity copies the block at the call, while the material is read only when the frame renders).</summary>
        public static readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Material, MaterialPropertyBlock>> queuedInstancedDraws = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Material, MaterialPropertyBlock>>();
        static int s_QueuedFrame = -1;

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, System.Collections.Generic.List<Matrix4x4> matrices, MaterialPropertyBlock properties, Rendering.ShadowCastingMode castShadows, bool receiveShadows, int layer, Camera camera)
        {
            drawnMeshCount += matrices.Count;
            if (s_QueuedFrame != Time.frameCount) { s_QueuedFrame = Time.frameCount; queuedInstancedDraws.Clear(); }
            var copy = new MaterialPropertyBlock();
            if (properties != null) copy.m_Props.CopyFrom(properties.m_Props);
            queuedInstancedDraws.Add(new System.Collections.Generic.KeyValuePair<Material, MaterialPropertyBlock>(material, copy));
        }
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void CopyTexture(Texture src, int srcElement, Texture dst, int dstElement)
        {
            if (src is Texture2D s && dst is Texture2DArray d) d.SetPixels(s.GetPixels(), dstElement);
        }
    }

    public static class GL
    {
        public static bool invertCulling { get; set; }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}
