// Headless stand-in for the Unity engine: Texture2DArray, slices of pixels kept in memory.
namespace UnityEngine
{
    /// <summary>
    /// Slices are plain Color arrays; mipChain is ignored, so no mip levels exist.
    /// </summary>
    public sealed class Texture2DArray : Texture
    {
        readonly Color[][] m_Slices;
        public Texture2DArray(int width, int height, int depth, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width; m_Height = height; format = textureFormat;
            m_Slices = new Color[depth][];
            for (int i = 0; i < depth; i++) m_Slices[i] = new Color[width * height];
        }
        public int depth { get { return m_Slices.Length; } }
        public TextureFormat format { get; private set; }
        public Color[] GetPixels(int arrayElement) { return (Color[])m_Slices[arrayElement].Clone(); }
        public void SetPixels(Color[] colors, int arrayElement) { System.Array.Copy(colors, m_Slices[arrayElement], System.Math.Min(colors.Length, m_Slices[arrayElement].Length)); }
    }
}
