using System.Collections;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The game mode of the front end (the start menus), which FrontEndGameModeConfig loads. Entering it
    /// sets the main-menu rich presence and repopulates the front end's menus.
    /// </summary>
    public class GameModeFrontend : GameMode
    {
        public override IEnumerator Load()
        {
            GameApp.Instance.SetRichPresence_InMainMenu();
            FrontEnd.RepopulateNestedMenuScreen();
            yield break;
        }
    }
}
