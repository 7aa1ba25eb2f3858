// Headless stand-in for the Unity engine: BlendWeights, how many bones may move a vertex.
namespace UnityEngine
{
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
}
