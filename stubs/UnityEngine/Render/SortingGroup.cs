// Headless stand-in for the Unity engine: UnityEngine.Rendering.SortingGroup, which keeps its sorting layer and order.
namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }
}
