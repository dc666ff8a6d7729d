using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game's debug checks: assertions and error lines written through Unity's log.
    /// </summary>
    public static class GameDebug
    {
        public static void Assert(bool condition)
        {
            Debug.Assert(condition);
        }

        public static void Assert(bool condition, string message)
        {
            Debug.Assert(condition, message);
        }

        public static void LogError(string message)
        {
            Debug.LogError(message);
        }
    }
}
