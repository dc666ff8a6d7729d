using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The front end (main menu) UI that opens the load, save and new game screens.
    /// </summary>
    public partial class FrontendUI : MonoBehaviour
    {
        /// <summary> The screen the front end shows now. </summary>
        public object currentState { get; set; }

        /// <summary> The command the front end runs when it next returns to the game. </summary>
        public FrontendGoToDirectDLCStackCommand Command { get; private set; }

        public void SetCommand(FrontendGoToDirectDLCStackCommand command)
        {
            Command = command;
        }

        public void OpenNewGame(int saveSlot)
        {
        }
    }
}
