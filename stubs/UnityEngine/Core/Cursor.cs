// Headless stand-in for the Unity engine: Cursor, whose visibility is kept as set.
namespace UnityEngine
{
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}
