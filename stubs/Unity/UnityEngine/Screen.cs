// Stand-in for the Unity engine's UnityEngine.Screen, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>The screen's size and mode, held as values (1920x1080 in a full-screen window unless set).</summary>
    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static Rect safeArea => new Rect(0f, 0f, width, height);
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;

        public static void SetResolution(int width, int height, FullScreenMode fullscreenMode)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreenMode = fullscreenMode;
        }
    }
}
