// Headless stand-in for the Unity engine: UnityEngine.Profiling.Profiler (placeholder until the render area's full one lands). Samples are not recorded.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
    }
}
