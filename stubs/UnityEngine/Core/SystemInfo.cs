// Headless stand-in for the Unity engine: SystemInfo, read from this machine where .NET tells, else plain values.
using System;

namespace UnityEngine
{
    public enum BatteryStatus { Unknown = 0, Charging = 1, Discharging = 2, NotCharging = 3, Full = 4 }
    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }

    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.MachineName; } }
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// Gives the machine name, not the per-device identifier that Unity generates.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
        public static DeviceType deviceType { get { return Application.isMobilePlatform ? DeviceType.Handheld : DeviceType.Desktop; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// This is the memory the .NET garbage collector reports as available, in MB, which under a
        /// process or container limit can be less than the installed RAM that Unity reports.
        /// </summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static string graphicsDeviceName { get { return "Headless"; } }
        public static string graphicsDeviceVendor { get { return "None"; } }
        public static string graphicsDeviceVersion { get { return "Null Device"; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int graphicsShaderLevel { get { return 50; } }
        public static bool supportsInstancing { get { return true; } }
        public static bool supportsComputeShaders { get { return true; } }
        public static float batteryLevel { get { return -1f; } }
        public static BatteryStatus batteryStatus { get { return BatteryStatus.Unknown; } }
        // The formats a desktop GPU takes (no mobile compressions: PVRTC, ETC, EAC, ASTC).
        public static bool SupportsTextureFormat(TextureFormat format) { return !format.ToString().StartsWith("PVRTC") && !format.ToString().StartsWith("ETC") && !format.ToString().StartsWith("EAC") && !format.ToString().StartsWith("ASTC"); }
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
    }

    public static class QualitySettings
    {
        static int s_Level = 2;
        public static string[] names { get; set; } = { "Low", "Medium", "High" };
        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index) { s_Level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = index; }
        public static int vSyncCount { get; set; }
        public static int antiAliasing { get; set; }
        public static float lodBias { get; set; } = 1f;
        public static int maximumLODLevel { get; set; }
        public static float shadowDistance { get; set; } = 50f;
        public static int pixelLightCount { get; set; } = 4;
        public static int masterTextureLimit { get; set; }
    }
}
