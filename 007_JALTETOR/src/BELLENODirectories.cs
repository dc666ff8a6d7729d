using System.IO;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Folders the game writes to.
    /// </summary>
    public static class BELLENODirectories
    {
        /// <summary>
        /// The folder for files the tools write out (settings, exports), under the app's data folder.
        /// </summary>
        public static IPlatformDirectoryInfo GetOutputDirectoryInfo()
        {
            return new DiskDirectoryInfo(Path.Combine(UnityEngine.Application.persistentDataPath, "Output"));
        }
    }
}
