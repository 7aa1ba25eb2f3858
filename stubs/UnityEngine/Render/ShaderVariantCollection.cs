// Headless stand-in for the Unity engine: ShaderVariantCollection; nothing is compiled, so warming up only marks it warmed up.
namespace UnityEngine
{
    public sealed class ShaderVariantCollection : Object
    {
        public bool isWarmedUp { get; private set; }
        public void WarmUp() { isWarmedUp = true; }
    }
}
