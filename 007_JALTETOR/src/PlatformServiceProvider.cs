using System.IO;
using BELLENO.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JALTETOR
{
    /// <summary>
    /// The platform services the game reads through one instance: the persistent data folder
    /// (the platform's local storage, or the player's persistent data path before a platform
    /// exists) and the set of input devices in use.
    /// </summary>
    public class PlatformServiceProvider
    {
        public static PlatformServiceProvider Instance { get; } = new PlatformServiceProvider();

        public PersistentDataStore PersistentData { get; } = new PersistentDataStore();

        public PlatformInputSettings PlatformInput { get; } = new PlatformInputSettings();

        public class PersistentDataStore
        {
            public IPlatformDirectoryInfo RootDirectory
            {
                get
                {
                    return Platform.Instance?.Storage?.GetLocalStorage()?.GetRootDirectory()
                        ?? new DiskDirectoryInfo(UnityEngine.Application.persistentDataPath);
                }
            }

            /// <summary>
            /// Writes the value as JSON into a file named after the key in the root folder.
            /// </summary>
            public void SetValue(string key, JToken value)
            {
                IPlatformDirectoryInfo root = RootDirectory;
                Directory.CreateDirectory(root.GetFullPath());
                root.GetFile(key + ".json").WriteAllText(value.ToString(Formatting.None));
            }
        }

        public class PlatformInputSettings
        {
            public PlatformInputDevice UsedInputDevices { get; private set; } =
                PlatformInputDevice.Keyboard | PlatformInputDevice.Mouse | PlatformInputDevice.Controller | PlatformInputDevice.Touch;

            public void SetUsedInputDevices(PlatformInputDevice devices)
            {
                UsedInputDevices = devices;
            }
        }
    }
}
