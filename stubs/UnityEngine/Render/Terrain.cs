// Headless stand-in for the Unity engine: Terrain and TerrainData. Nothing is drawn; the height and alpha maps are
// kept in memory and SampleHeight reads the height map for real.
namespace UnityEngine
{
    /// <summary>
    /// Terrain data lives in plain arrays: heights indexed [row, column], 33 by 33 at first, and a
    /// 16 by 16 alpha map with one layer. SampleHeight divides the offset from the terrain's
    /// position by size.x and size.z, blends the four surrounding heights bilinearly and multiplies
    /// by size.y. For example, a normalized 0.5 on a 33-wide grid lands exactly on sample 16.
    /// Nothing is rendered or lit.
    /// </summary>
    public enum DetailRenderMode { GrassBillboard = 0, VertexLit = 1, Grass = 2 }

    public sealed class SplatPrototype { }

    public sealed class DetailPrototype
    {
        public GameObject prototype { get; set; }
        public Texture2D prototypeTexture { get; set; }
        public float minWidth { get; set; } = 1f;
        public float maxWidth { get; set; } = 2f;
        public float minHeight { get; set; } = 1f;
        public float maxHeight { get; set; } = 2f;
        public float noiseSpread { get; set; } = 0.1f;
        public float bendFactor { get; set; } = 0.1f;
        public Color healthyColor { get; set; } = Color.white;
        public Color dryColor { get; set; } = Color.white;
        public DetailRenderMode renderMode { get; set; } = DetailRenderMode.Grass;
        public bool usePrototypeMesh { get; set; }
    }

    public sealed class TerrainData : Object
    {
        float[,] m_Heights = new float[33, 33];
        float[,,] m_Alphas = new float[16, 16, 1];

        public Vector3 size { get; set; } = new Vector3(1000, 600, 1000);
        public int heightmapResolution { get { return m_Heights.GetLength(0); } set { m_Heights = new float[value, value]; } }
        public int heightmapWidth { get { return m_Heights.GetLength(1); } }
        public int heightmapHeight { get { return m_Heights.GetLength(0); } }
        public int alphamapResolution { get { return m_Alphas.GetLength(0); } set { m_Alphas = new float[value, value, alphamapLayers]; } }
        public int alphamapWidth { get { return m_Alphas.GetLength(1); } }
        public int alphamapHeight { get { return m_Alphas.GetLength(0); } }
        public int alphamapLayers { get { return m_Alphas.GetLength(2); } }
        public float wavingGrassSpeed { get; set; } = 0.5f;
        public float wavingGrassStrength { get; set; } = 0.5f;
        public float wavingGrassAmount { get; set; } = 0.5f;
        public Color wavingGrassTint { get; set; } = Color.white;

        public float[,] GetHeights(int xBase, int yBase, int width, int height)
        {
            var r = new float[height, width];
            for (int y = 0; y < height; y++) for (int x = 0; x < width; x++) r[y, x] = m_Heights[yBase + y, xBase + x];
            return r;
        }
        public void SetHeights(int xBase, int yBase, float[,] heights)
        {
            for (int y = 0; y < heights.GetLength(0); y++) for (int x = 0; x < heights.GetLength(1); x++) m_Heights[yBase + y, xBase + x] = Mathf.Clamp01(heights[y, x]);
        }
        public float[,,] GetAlphamaps(int x, int y, int width, int height)
        {
            var r = new float[height, width, alphamapLayers];
            for (int j = 0; j < height; j++) for (int i = 0; i < width; i++) for (int l = 0; l < alphamapLayers; l++) r[j, i, l] = m_Alphas[y + j, x + i, l];
            return r;
        }
        public void SetAlphamaps(int x, int y, float[,,] map)
        {
            if (map.GetLength(2) != alphamapLayers) m_Alphas = new float[alphamapResolution, alphamapResolution, map.GetLength(2)];
            for (int j = 0; j < map.GetLength(0); j++) for (int i = 0; i < map.GetLength(1); i++) for (int l = 0; l < map.GetLength(2); l++) m_Alphas[y + j, x + i, l] = map[j, i, l];
        }
        /// <summary>The height map's value at normalized (x, z), bilinearly interpolated, in world units.</summary>
        public float GetInterpolatedHeight(float x, float y)
        {
            int n = heightmapResolution - 1;
            float fx = Mathf.Clamp01(x) * n, fy = Mathf.Clamp01(y) * n;
            int x0 = Mathf.Min((int)fx, n - 1), y0 = Mathf.Min((int)fy, n - 1);
            float tx = fx - x0, ty = fy - y0;
            float h = Mathf.Lerp(Mathf.Lerp(m_Heights[y0, x0], m_Heights[y0, x0 + 1], tx), Mathf.Lerp(m_Heights[y0 + 1, x0], m_Heights[y0 + 1, x0 + 1], tx), ty);
            return h * size.y;
        }
    }

    public sealed class Terrain : Behaviour
    {
        public static Terrain activeTerrain { get { return (Terrain)FindObjectOfType(typeof(Terrain)); } }
        public TerrainData terrainData { get; set; } = new TerrainData();
        public float detailObjectDistance { get; set; } = 80f;
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);

        /// <summary>The terrain's surface height under a world position, relative to the terrain's own position.</summary>
        public float SampleHeight(Vector3 worldPosition)
        {
            var p = worldPosition - transform.position;
            return terrainData.GetInterpolatedHeight(p.x / terrainData.size.x, p.z / terrainData.size.z);
        }
    }
}
