// Stand-in for the fast-decals plug-in's shared types: the decal render types that the atlas renderer takes.
namespace pmjo.FastDecals
{
    public static class FastDecals
    {
        public enum RenderType
        {
            Filled,
            Filled1,
            Sliced,
            Tiled,
        }
    }
}
