using System;

namespace BELLENO.Core
{
    /// <summary>
    /// Watches how much memory the system has left: Update tells whether the memory in use has
    /// reached the system's high-load mark.
    /// </summary>
    public struct LowSystemMemoryMonitor
    {
        public bool Update(float deltaTime)
        {
            GCMemoryInfo info = GC.GetGCMemoryInfo();
            return info.HighMemoryLoadThresholdBytes > 0 && info.MemoryLoadBytes >= info.HighMemoryLoadThresholdBytes;
        }
    }
}
