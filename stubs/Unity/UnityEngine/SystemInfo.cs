// Stand-in for the Unity engine's UnityEngine.SystemInfo, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>This machine's details, as .NET reports them.</summary>
    public static class SystemInfo
    {
        public static int processorCount => Environment.ProcessorCount;
        public static DeviceType deviceType => DeviceType.Desktop;
    }
}
