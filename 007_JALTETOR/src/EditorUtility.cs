using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Editor-side helpers the task definitions check: whether the game is running (play mode)
    /// rather than being edited.
    /// </summary>
    public static class EditorUtility
    {
        public static bool IsPlaying => Application.isPlaying;
    }
}
