// Stand-in for the Unity engine's UnityEngine.Application, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    /// <summary>The running player: its platform, folders and frame-rate settings.</summary>
    public static class Application
    {
        internal static readonly Dictionary<LogType, StackTraceLogType> s_StackTraceTypes = new Dictionary<LogType, StackTraceLogType>();

        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool isBatchMode => Array.IndexOf(Environment.GetCommandLineArgs(), "-batchmode") >= 0;
        public static bool isFocused => true;
        public static int targetFrameRate { get; set; } = -1;
        public static string productName => "Security";
        public static string companyName => "Security";
        public static string version => typeof(Application).Assembly.GetName().Version?.ToString() ?? "0.0.0";
        public static SystemLanguage systemLanguage => SystemLanguage.English;

        public static RuntimePlatform platform =>
            RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer :
            RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        /// <summary>A folder of this machine for the player's files (SECURITY_DATA_PATH when set).</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SECURITY_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    if (string.IsNullOrEmpty(root)) root = Path.GetTempPath();
                    path = Path.Combine(root, companyName, productName);
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string temporaryCachePath
        {
            get
            {
                string path = Path.Combine(Path.GetTempPath(), companyName, productName);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static event Action quitting;

        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) => s_StackTraceTypes[logType] = stackTraceType;

        /// <summary>
        /// Ends the player: OnApplicationQuit on the behaviours, the quitting event, then, as in Unity, the player
        /// stops after the frame: the host reads EngineLoop.ExitCode.
        /// </summary>
        public static void Quit() => Quit(0);

        public static void Quit(int exitCode)
        {
            if (EngineLoop.ExitCode.HasValue) return;
            EngineLoop.Broadcast("OnApplicationQuit");
            quitting?.Invoke();
            PlayerPrefs.Save();
            EngineLoop.ExitCode = exitCode;
        }

        /// <summary>Opens the address with the system's handler.</summary>
        public static void OpenURL(string url)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception e)
            {
                Debug.LogWarning("OpenURL failed: " + e.Message);
            }
        }
    }
}
