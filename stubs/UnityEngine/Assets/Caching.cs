// Headless stand-in for the Unity engine: Caching. Asset bundles are read straight from disk, so there is no
// download cache to clear.
namespace UnityEngine
{
    public static class Caching
    {
        public static bool ClearCache() { return true; }
    }
}
