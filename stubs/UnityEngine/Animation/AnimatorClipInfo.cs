// Headless stand-in for the Unity engine: AnimatorClipInfo, a clip that an animator plays and its weight.
namespace UnityEngine
{
    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }
}
