// Headless stand-in for the Unity engine: AnimatorTransitionInfo, a transition between two animator states.
namespace UnityEngine
{
    public struct AnimatorTransitionInfo
    {
        public int fullPathHash { get; internal set; }
        public int nameHash { get; internal set; }
        public float normalizedTime { get; internal set; }
    }
}
