namespace JALTETOR
{
    /// <summary>
    /// Shared helpers for the game code.
    /// </summary>
    public static class Utility
    {
        /// <summary> The game's shared random number source. </summary>
        public static readonly System.Random Random = new System.Random();

        /// <summary> Keyboard queries for the current input frame. </summary>
        public static class Input
        {
            /// <summary> Whether the key went down this frame. </summary>
            public static bool IsKeyJustPressed(UnityEngine.InputSystem.Key key, bool ignoreTextFields)
            {
                return UnityEngine.InputSystem.Keyboard.current != null && UnityEngine.InputSystem.Keyboard.current[key].wasPressedThisFrame;
            }
        }
    }
}
