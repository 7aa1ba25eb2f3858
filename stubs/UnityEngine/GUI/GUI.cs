// Headless stand-in for the Unity engine: GUI (immediate-mode GUI). Nothing is drawn.
namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text) { }
    }
}
