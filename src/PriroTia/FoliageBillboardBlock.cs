/*
 * Holds the foliage points that fall inside one box, split into chunks, and turns each chunk into
 * a mesh of quads drawn on every frame the block is shown. Insert appends points. OnShow builds
 * the meshes from the chunks the first time it runs and marks the block as rendering, after which
 * OnDraw submits every mesh through Graphics.DrawMesh. Each point becomes four vertices at the
 * same world position, so only the per-corner UV and tangent values tell the four corners apart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PriroTia
{
    public class FoliageBillboardBlock : ISceneObject
    {
        /// <summary>
        /// Cap on points per chunk. At four vertices per point, a full chunk gives 20000 vertices,
        /// which stays under the 65535 limit of Unity's default 16-bit mesh index format.
        /// </summary>
        const int ONE_MESH_FOLIAGE_COUNT = 5000;

        private Bounds _bounds;
        public List<Mesh> meshes;
        public Material material;
        public int layer;
        /// <summary>
        /// Null until the first accepted point; after that it is a list of chunks in which only the
        /// last may hold fewer than ONE_MESH_FOLIAGE_COUNT points, and each chunk becomes one mesh.
        /// </summary>
        public List<List<Vector3>> foliages;
        /// <summary>
        /// Scale applied to a point's x and z before Perlin noise is sampled for it when meshes are
        /// built.
        /// </summary>
        public float randormIntensity;

        private bool isRendering;
        public Bounds bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;
            }
        }

        public bool IsRendering => isRendering;

        /// <summary>
        /// Accepts the point only if this block's bounds contain it. A new chunk starts when the
        /// last one already holds ONE_MESH_FOLIAGE_COUNT points, so the 5001st point opens the
        /// second chunk. Each new chunk reserves room for a quarter of the cap.
        /// </summary>
        public bool Insert(Vector3 foliage)
        {
            if (bounds.Contains(foliage))
            {
                PriroTiaUtil.ProfileBegin("InsertWhole");
                if (foliages == null)
                {
                    PriroTiaUtil.ProfileBegin("CreateFoliagesList");
                    foliages = new List<List<Vector3>>();
                    foliages.Add(new List<Vector3>(ONE_MESH_FOLIAGE_COUNT / 4));
                    PriroTiaUtil.ProfileEnd();
                }

                if (foliages[foliages.Count - 1].Count >= ONE_MESH_FOLIAGE_COUNT)
                {
                    PriroTiaUtil.ProfileBegin("CreateNewList");
                    foliages.Add(new List<Vector3>(ONE_MESH_FOLIAGE_COUNT / 4));
                    PriroTiaUtil.ProfileEnd();
                }

                foliages[foliages.Count - 1].Add(foliage);
                PriroTiaUtil.ProfileEnd();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one mesh from a chunk. Point f owns vertices 4f to 4f+3 and triangle indices 6f
        /// to 6f+5, forming triangles (v0,v1,v2) and (v2,v3,v0). Example: the third point, f=2,
        /// owns vertices 8 to 11. Because every vertex sits on its point, RecalculateBounds gives a
        /// box around the raw points only.
        /// </summary>
        private Mesh UpdatMeshWithList(List<Vector3> foliageList, float randomScale)
        {
            PriroTiaUtil.ProfileBegin("UpdatMeshWithList");
            PriroTiaUtil.ProfileBegin("Alloc list");
            int foliageCount = foliageList.Count;
            List<Vector3> vertices = new List<Vector3>(foliageCount * 4);
            List<Vector2> uvCoords = new List<Vector2>(foliageCount * 4);
            List<Vector4> tangents = new List<Vector4>(foliageCount * 4);
            List<int> triangles = new List<int>(foliageCount * 6);
            PriroTiaUtil.ProfileEnd();

            PriroTiaUtil.ProfileBegin("copy data");
            for (int f = 0; f < foliageCount; ++f)
            {
                Vector3 foliage = foliageList[f];
                // Sampling noise from the point's x and z gives each point a fixed value, the same
                // on every rebuild, which is stored in tangent z on all four of its corners.
                float randomNoise = Mathf.PerlinNoise(foliage.x * randomScale, foliage.z * randomScale);

                int vertexStartIndex = f * 4;
                int v0 = vertexStartIndex;
                int v1 = vertexStartIndex + 1;
                int v2 = vertexStartIndex + 2;
                int v3 = vertexStartIndex + 3;

                vertices.Add(foliage);
                vertices.Add(foliage);
                vertices.Add(foliage);
                vertices.Add(foliage);

                uvCoords.Add(new Vector2(0, 0));
                uvCoords.Add(new Vector2(0, 1));
                uvCoords.Add(new Vector2(1, 1));
                uvCoords.Add(new Vector2(1, 0));

                triangles.Add(v0); triangles.Add(v1); triangles.Add(v2);
                triangles.Add(v2); triangles.Add(v3); triangles.Add(v0);

                // Tangent x is -0.5 for a left corner and 0.5 for a right one, and y is 0 for
                // bottom and 1 for top, matching the UVs; w is 1.
                tangents.Add(new Vector4(-0.5f, 0, randomNoise, 1));
                tangents.Add(new Vector4(-0.5f, 1, randomNoise, 1));
                tangents.Add(new Vector4(0.5f, 1, randomNoise, 1));
                tangents.Add(new Vector4(0.5f, 0, randomNoise, 1));
            }
            PriroTiaUtil.ProfileEnd();

            PriroTiaUtil.ProfileBegin("Create Mesh");
            Mesh _mesh = new Mesh();
            // DontSave keeps the generated mesh out of saved scenes and assets.
            _mesh.hideFlags = HideFlags.DontSave;
            _mesh.SetVertices(vertices);
            _mesh.SetTriangles(triangles, 0);
            _mesh.SetUVs(0, uvCoords);
            _mesh.SetTangents(tangents);
            _mesh.RecalculateBounds();
            PriroTiaUtil.ProfileEnd();
            PriroTiaUtil.ProfileEnd();
            return _mesh;
        }

        /// <summary>
        /// Same vertex, UV, tangent and triangle layout as UpdatMeshWithList, written into arrays,
        /// and the mesh is also marked dynamic.
        /// </summary>
        private Mesh UpdateMesh(List<Vector3> foliageList, float randomScale)
        {
            int foliageCount = foliageList.Count;
            Vector3[] vertices = new Vector3[foliageCount * 4];
            Vector2[] uvCoords = new Vector2[foliageCount * 4];
            Vector4[] tangents = new Vector4[foliageCount * 4];
            int[] triangles = new int[foliageCount * 6];

            for (int f = 0; f < foliageCount; ++f)
            {
                Vector3 foliage = foliageList[f];
                float randomNoise = Mathf.PerlinNoise(foliage.x * randomScale, foliage.z * randomScale);
                int vertexStartIndex = f * 4;
                int v0 = vertexStartIndex;
                int v1 = vertexStartIndex + 1;
                int v2 = vertexStartIndex + 2;
                int v3 = vertexStartIndex + 3;

                int triangleStartIndex = f * 6;
                int t0 = triangleStartIndex + 0;
                int t1 = triangleStartIndex + 1;
                int t2 = triangleStartIndex + 2;
                int t3 = triangleStartIndex + 3;
                int t4 = triangleStartIndex + 4;
                int t5 = triangleStartIndex + 5;

                vertices[v0] = foliage; vertices[v1] = foliage; vertices[v2] = foliage; vertices[v3] = foliage; 

                uvCoords[v0].x = 0; uvCoords[v0].y = 0;
                uvCoords[v1].x = 0; uvCoords[v1].y = 1;
                uvCoords[v2].x = 1; uvCoords[v2].y = 1;
                uvCoords[v3].x = 1; uvCoords[v3].y = 0;

                triangles[t0] = v0; triangles[t1] = v1; triangles[t2] = v2;
                triangles[t3] = v2; triangles[t4] = v3; triangles[t5] = v0;

                tangents[v0].x = -0.5f; tangents[v0].y = 0; tangents[v0].z = randomNoise; tangents[v0].w = 1;
                tangents[v1].x = -0.5f; tangents[v1].y = 1; tangents[v1].z = randomNoise; tangents[v1].w = 1;
                tangents[v2].x = 0.5f; tangents[v2].y = 1; tangents[v2].z = randomNoise; tangents[v2].w = 1;
                tangents[v3].x = 0.5f; tangents[v3].y = 0; tangents[v3].z = randomNoise; tangents[v3].w = 1;
            }
            Mesh _mesh = new Mesh();
            _mesh.MarkDynamic();
            _mesh.hideFlags = HideFlags.DontSave;
            _mesh.vertices = vertices;
            _mesh.triangles = triangles;
            _mesh.uv = uvCoords;
            _mesh.tangents = tangents;
            _mesh.RecalculateBounds();
            return _mesh;
        }

        /// <summary>
        /// Rebuilds the meshes list from scratch, one mesh per chunk; foliages must be non-null
        /// when this is called.
        /// </summary>
        public void UpdateMesh()
        {
            if (meshes != null)
            {
                meshes.Clear();                
            }
            else
            {
                meshes = new List<Mesh>();
            }

            for(int i = 0; i < foliages.Count; ++i)
            {
                Mesh _mesh = UpdatMeshWithList(foliages[i], randormIntensity);
                meshes.Add(_mesh);
            }
        }

        /// <summary>
        /// Returns false for a block with no points. Meshes are built only when none exist yet, so
        /// points inserted afterwards do not appear until UpdateMesh runs again.
        /// </summary>
        public bool OnShow(Transform parent)
        {
            if (foliages == null)
                return false;
            
            if (meshes == null || meshes.Count == 0)
                UpdateMesh();

            isRendering = true;            
            return true;            
        }

        /// <summary>
        /// Does nothing until OnShow has succeeded. The identity matrix is used because vertex
        /// positions are already in world space. Graphics.DrawMesh draws for one frame only, so
        /// this has to run on every frame the block should appear. Shadows are not cast, and a null
        /// camera means all cameras.
        /// </summary>
        public void OnDraw(Camera camera)
        {
            PriroTiaUtil.ProfileBegin("DrawFoliageBlock");
            if (isRendering)
            {
                for (int i = 0; i < meshes.Count; ++i)
                {
                    Graphics.DrawMesh(meshes[i], Matrix4x4.identity, material, layer, camera, 0, null, false);
                }
            }
            PriroTiaUtil.ProfileEnd();
            
        }
    }
}
