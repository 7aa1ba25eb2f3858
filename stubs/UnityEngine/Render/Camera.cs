// Headless stand-in for the Unity engine: Camera (placeholder until the render area's full Camera lands; that one replaces this file).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float aspect { get; set; } = 16f / 9f;
    }
}
