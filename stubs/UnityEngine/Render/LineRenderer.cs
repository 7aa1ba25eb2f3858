// Headless stand-in for the Unity engine: LineRenderer, which keeps its points and width/colour settings.
namespace UnityEngine
{
    public enum LineTextureMode { Stretch = 0, Tile = 1, DistributePerSegment = 2, RepeatPerSegment = 3 }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[2];

        public int positionCount { get { return m_Positions.Length; } set { System.Array.Resize(ref m_Positions, value); } }
        [System.Obsolete] public int numPositions { get { return positionCount; } set { positionCount = value; } }
        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public AnimationCurve widthCurve { get; set; } = new AnimationCurve();
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public LineTextureMode textureMode { get; set; }

        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
        public Vector3 GetPosition(int index) { return m_Positions[index]; }
        public void SetPositions(Vector3[] positions) { m_Positions = (Vector3[])positions.Clone(); }
        public int GetPositions(Vector3[] positions) { int n = System.Math.Min(positions.Length, m_Positions.Length); System.Array.Copy(m_Positions, positions, n); return n; }
        [System.Obsolete] public void SetVertexCount(int count) { positionCount = count; }
        [System.Obsolete] public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        [System.Obsolete] public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }
}
