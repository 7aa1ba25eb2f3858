// Headless stand-in for the Unity engine: AnimationBlendMode, how an animation state blends with the others.
namespace UnityEngine
{
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
}
