// Headless stand-in for the Unity engine: UnityEngine.Profiling.Profiler. Samples are not recorded; memory figures
// come from the .NET runtime.
using System;

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static bool supported { get { return false; } }
        public static bool enabled { get; set; }
        public static bool enableBinaryLog { get; set; }
        public static string logFile { get; set; } = "";
        public static long usedHeapSizeLong { get { return GC.GetTotalMemory(false); } }
        public static void BeginSample(string name) { }
        public static void BeginSample(string name, Object targetObject) { }
        public static void EndSample() { }
        public static void BeginThreadProfiling(string threadGroupName, string threadName) { }
        public static void EndThreadProfiling() { }
        public static void AddFramesFromFile(string file) { }
        public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
        public static uint GetMonoUsedSize() { return (uint)GC.GetTotalMemory(false); }
        public static long GetMonoHeapSizeLong() { return GC.GetGCMemoryInfo().HeapSizeBytes; }
        /// <summary>
        /// Always 0 in this stub; Unity returns the native memory the given object uses.
        /// </summary>
        public static long GetRuntimeMemorySizeLong(Object o) { return 0; }
        public static long GetTotalAllocatedMemoryLong() { return GC.GetTotalAllocatedBytes(); }
        public static long GetTotalReservedMemoryLong() { return Environment.WorkingSet; }
        public static long GetTotalUnusedReservedMemoryLong() { return Math.Max(0, Environment.WorkingSet - GC.GetTotalMemory(false)); }
        public static uint GetTempAllocatorSize() { return s_TempAllocator; }
        public static bool SetTempAllocatorRequestedSize(uint size) { s_TempAllocator = size; return true; }
        static uint s_TempAllocator = 4 * 1024 * 1024;
    }
}
