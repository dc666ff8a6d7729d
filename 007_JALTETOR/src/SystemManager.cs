using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// The game's systems; Data holds the current selection.
    /// </summary>
    public static class SystemManager
    {
        public static class Data
        {
            /// <summary> The selection state; null before the game has one. </summary>
            public static Selection Current { get; set; }
        }

        /// <summary> What the player has selected. </summary>
        public class Selection
        {
            public UINavigationFocus CurrentSelected { get; set; }

            public void ClearSelection() => CurrentSelected = null;
        }
    }
}
