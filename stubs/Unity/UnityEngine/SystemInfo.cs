// Stand-in for the Unity engine's UnityEngine.SystemInfo, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>This machine's details, as .NET reports them.</summary>
    public static class SystemInfo
    {
        public static int processorCount => Environment.ProcessorCount;
        public static DeviceType deviceType => DeviceType.Desktop;
        public static string deviceName => Environment.MachineName;
        public static string deviceModel => Environment.MachineName;
        public static string deviceUniqueIdentifier => Environment.MachineName;
        public static string operatingSystem => Environment.OSVersion.ToString();
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static int graphicsMemorySize => 0;
        public static string graphicsDeviceName => "None";
        public static string processorType => Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "Unknown";
        public static bool supportsInstancing => true;
        public static bool supportsComputeShaders => false;
    }
}
