using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The front end (main menu) UI that opens the load, save and new game screens.
    /// </summary>
    public class FrontendUI : MonoBehaviour
    {
        public void OpenNewGame(int saveSlot)
        {
        }
    }
}
