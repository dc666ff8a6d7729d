using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Shows a text pop-up to the player: the text goes to the log.
    /// </summary>
    public static class PopUpMessage
    {
        public class PopUpInfo
        {
            public string _messageToDisplay;
        }

        public static PopUpInfo CurrentPopUp { get; private set; }

        public static void ShowPopUp(PopUpInfo popUpInfo, bool replaceCurrent)
        {
            if (CurrentPopUp != null && !replaceCurrent)
                return;
            CurrentPopUp = popUpInfo;
            Debug.Log(popUpInfo._messageToDisplay);
        }
    }
}
