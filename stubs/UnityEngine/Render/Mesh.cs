// Headless stand-in for the Unity engine: Mesh (keeps its vertex data and computes its bounds) and MeshFilter.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        int[][] m_SubMeshes = { new int[0] };

        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); RecalculateBounds(); } }
        public int vertexCount { get { return m_Vertices.Length; } }
        public int[] triangles { get { return (int[])m_SubMeshes[0].Clone(); } set { m_SubMeshes = new[] { (int[])(value ?? new int[0]).Clone() }; RecalculateBounds(); } }
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Bounds bounds { get; set; }
        public int subMeshCount
        {
            get { return m_SubMeshes.Length; }
            set { var s = new int[value][]; for (int i = 0; i < value; i++) s[i] = i < m_SubMeshes.Length ? m_SubMeshes[i] : new int[0]; m_SubMeshes = s; }
        }
        public bool isReadable { get { return true; } }

        public int[] GetTriangles(int submesh) { return (int[])m_SubMeshes[submesh].Clone(); }
        public void SetTriangles(int[] triangles, int submesh) { m_SubMeshes[submesh] = (int[])triangles.Clone(); }
        public void SetTriangles(List<int> triangles, int submesh) { SetTriangles(triangles.ToArray(), submesh); }
        public int[] GetIndices(int submesh) { return GetTriangles(submesh); }
        public uint GetIndexCount(int submesh) { return (uint)m_SubMeshes[submesh].Length; }
        public uint GetIndexStart(int submesh) { uint n = 0; for (int i = 0; i < submesh; i++) n += (uint)m_SubMeshes[i].Length; return n; }
        public uint GetBaseVertex(int submesh) { return 0; }
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetTriangles(indices, submesh); }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) uv = uvs.ToArray(); else uv2 = uvs.ToArray(); }
        public void SetColors(List<Color> inColors) { colors = inColors.ToArray(); }
        public void SetNormals(List<Vector3> inNormals) { normals = inNormals.ToArray(); }
        public void SetTangents(List<Vector4> inTangents) { tangents = inTangents.ToArray(); }

        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout)
        {
            m_Vertices = new Vector3[0]; m_SubMeshes = new[] { new int[0] };
            uv = uv2 = new Vector2[0]; colors = new Color[0]; colors32 = new Color32[0]; normals = new Vector3[0]; tangents = new Vector4[0];
            bounds = new Bounds();
        }
        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (var v in m_Vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void RecalculateNormals()
        {
            var n = new Vector3[m_Vertices.Length];
            foreach (var tris in m_SubMeshes)
                for (int i = 0; i + 2 < tris.Length; i += 3)
                {
                    var f = Vector3.Cross(m_Vertices[tris[i + 1]] - m_Vertices[tris[i]], m_Vertices[tris[i + 2]] - m_Vertices[tris[i]]);
                    n[tris[i]] += f; n[tris[i + 1]] += f; n[tris[i + 2]] += f;
                }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals = n;
        }
        public void RecalculateTangents() { tangents = new Vector4[m_Vertices.Length]; }
        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLongerReadable) { }

        internal void CopyFrom(Mesh o)
        {
            m_Vertices = (Vector3[])o.m_Vertices.Clone();
            m_SubMeshes = new int[o.m_SubMeshes.Length][];
            for (int i = 0; i < m_SubMeshes.Length; i++) m_SubMeshes[i] = (int[])o.m_SubMeshes[i].Clone();
            uv = (Vector2[])o.uv.Clone(); uv2 = (Vector2[])o.uv2.Clone(); colors = (Color[])o.colors.Clone(); colors32 = (Color32[])o.colors32.Clone();
            normals = (Vector3[])o.normals.Clone(); tangents = (Vector4[])o.tangents.Clone(); bounds = o.bounds;
        }
        protected internal override Object CloneAsset() { var m = new Mesh(); m.CopyFrom(this); return m; }
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;
        int m_InstancedBy;  // the id of the filter that owns m_Mesh as its own copy (a copy made by Instantiate owns none)
        public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; m_InstancedBy = 0; } }
        /// <summary>As in Unity, reading mesh gives this filter its own copy of a shared mesh.</summary>
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null) m_Mesh = new Mesh();
                else if (m_InstancedBy != GetInstanceID()) { var src = m_Mesh; m_Mesh = (Mesh)src.CloneAsset(); m_Mesh.name = src.name + " Instance"; }
                m_InstancedBy = GetInstanceID();
                return m_Mesh;
            }
            set { m_Mesh = value; m_InstancedBy = GetInstanceID(); }
        }
    }
}
