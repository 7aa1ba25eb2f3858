// Headless stand-in for the Unity engine: Texture3D, which keeps its size.
namespace UnityEngine
{
    public sealed class Texture3D : Texture
    {
        public Texture3D(int width, int height, int depth, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        public int depth { get; private set; }
    }
}
