// Headless stand-in for the Unity engine: the immediate-mode GUI's input event. No device: the host or a
// test sets Event.current; until then it is an event that matches nothing.
namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Ignore = 11, Used = 12 }

    public sealed class Event
    {
        public static Event current { get; set; } = new Event { type = EventType.Ignore };
        public EventType type { get; set; }
        public int clickCount { get; set; }
        public Vector2 mousePosition { get; set; }
        public KeyCode keyCode { get; set; }
        public bool isMouse { get { return type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseMove || type == EventType.MouseDrag || type == EventType.ScrollWheel; } }
    }
}
