// Stand-in for the Unity engine's UnityEngine.Screen, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>The screen's size and mode, held as values (1920x1080 unless set).</summary>
    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static Rect safeArea => new Rect(0f, 0f, width, height);
    }
}
