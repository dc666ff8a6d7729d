using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// What the game knows of the device it runs on.
    /// </summary>
    public static class DeviceProfile
    {
        public static Resolution MainScreenResolution => new Resolution { width = Screen.width, height = Screen.height };
    }
}
