using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The title bar of the HUD, opened and closed as the training menu's pages change.
    /// </summary>
    public class TitanHUD : SingletonMonoBehaviour<TitanHUD>
    {
        public bool IsMenuClosed { get; private set; } = true;

        public void OpenMenu()
        {
            IsMenuClosed = false;
            gameObject.SetActive(true);
        }

        public void CloseMenu(params object[] args)
        {
            IsMenuClosed = true;
            gameObject.SetActive(false);
        }
    }
}
