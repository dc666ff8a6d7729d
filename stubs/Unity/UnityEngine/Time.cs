// Stand-in for the Unity engine's UnityEngine.Time, not the real one: only the members this project calls.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    /// <summary>Frame time; EngineLoop.Tick advances it.</summary>
    public static class Time
    {
        private static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        public static float time { get; private set; }
        public static double timeAsDouble => time;
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float fixedTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;
        public static bool inFixedTimeStep { get; internal set; }

        internal static void Advance(float unscaledDelta)
        {
            unscaledDelta = Math.Min(unscaledDelta, maximumDeltaTime);
            unscaledDeltaTime = unscaledDelta;
            unscaledTime += unscaledDelta;
            deltaTime = unscaledDelta * timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            // Unity advances fixedTime in fixedDeltaTime steps; here it copies time.
            fixedTime = time;
            frameCount++;
        }
    }
}
