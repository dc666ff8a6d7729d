using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the page the hub menu shows; the pause and level-picker paths switch it.
    /// </summary>
    public class HubMenuManager : MonoBehaviour
    {
        public enum HubMenuPage
        {
            LEVEL_PICKER,
            PAUSE,
        }

        public static HubMenuManager UIManager { get; private set; }

        public HubMenuPage ActivePage { get; private set; }

        private void Awake()
        {
            UIManager = this;
        }

        public void SetActivePage(HubMenuPage page)
        {
            ActivePage = page;
        }
    }
}
