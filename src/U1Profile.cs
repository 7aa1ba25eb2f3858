/*
 * Named profiler samples around the per-frame blocks of U1G and GSEG, passed to Unity's profiler
 * (which keeps them only in builds with ENABLE_PROFILER).
 */
using UnityEngine.Profiling;

public static class U1Profile
{
    public static void BeginSample(string name)
    {
        Profiler.BeginSample(name);
    }

    public static void EndSample()
    {
        Profiler.EndSample();
    }
}
