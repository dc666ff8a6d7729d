using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The debug log console of development builds.
    /// </summary>
    public static class DebugLogConsole
    {
        public static void AddErorr(string message)
        {
            Debug.LogError(message);
        }
    }
}
