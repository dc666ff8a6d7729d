using System;
using Steamworks;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game's hold on the Steam client: started and stopped with the app, pumped each frame,
    /// and the display mode chosen on Steam builds.
    /// </summary>
    public static class Steam
    {
        /// <summary> Raised when the Steam user signs in again. </summary>
        public static event Action OnLogin;

        private static bool Initialised { get; set; }

        public static void Initialize()
        {
            Initialised = SteamAPI.Init();
        }

        public static void Deinitialize()
        {
            if (!Initialised)
            {
                return;
            }
            SteamAPI.Shutdown();
            Initialised = false;
        }

        public static void Update()
        {
            if (Initialised)
            {
                BELLENO.Core.Platform.Instance?.Update();
            }
        }

        /// <summary>
        /// The resolution and window mode the game runs in, set on the Screen.
        /// </summary>
        public static class Display
        {
            public static Resolution NativeDisplayResolution => new Resolution { width = Screen.width, height = Screen.height };

            public static Resolution CurrentResolution { get; private set; }

            public static bool Fullscreen { get; private set; }

            public static void SetFullscreenResolution(Resolution resolution, bool vsync = false)
            {
                Set(resolution, true, vsync);
            }

            public static void SetWindowedResolution(Resolution resolution, bool fullscreen = false, bool useVSync = false)
            {
                Set(resolution, fullscreen, useVSync);
            }

            private static void Set(Resolution resolution, bool fullscreen, bool vsync)
            {
                CurrentResolution = resolution;
                Fullscreen = fullscreen;
                QualitySettings.vSyncCount = vsync ? 1 : 0;
                Screen.SetResolution(resolution.width, resolution.height, fullscreen ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed);
            }
        }
    }
}
