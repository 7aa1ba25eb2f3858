// Headless stand-in for the Unity engine: GUILayout (immediate-mode GUI). Nothing is drawn.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static void Label(string text) { }
    }
}
