using System.IO;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Where the game reads and writes its files: the default folder under the platform's data
    /// path, and a temporary folder that can be cleared.
    /// </summary>
    public static class HandleForFileReadWrite
    {
        /// <summary>
        /// The folder files are read from and written to when no other folder is given.
        /// </summary>
        public static string defaultPath { get; private set; } = Application.persistentDataPath;

        /// <summary>
        /// The folder for files that need not outlive the session.
        /// </summary>
        public static string tempDirectory => Path.Combine(Application.temporaryCachePath, "Temp");

        public static void SetDefaultPath(string subDirectory)
        {
            defaultPath = Path.Combine(Application.persistentDataPath, subDirectory);
        }

        /// <summary>
        /// Deletes everything in the temporary folder.
        /// </summary>
        public static void ClearTempDirectory()
        {
            if (Directory.Exists(tempDirectory))
                Directory.Delete(tempDirectory, true);
        }
    }
}
