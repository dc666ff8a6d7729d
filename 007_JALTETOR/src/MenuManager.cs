using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The front-end menu manager; InStartMenu is set while the start menu is up.
    /// </summary>
    public class MenuManager : MonoBehaviour
    {
        public static MenuManager Instance { get; private set; }

        public static bool InStartMenu { get; set; }

        private void Awake()
        {
            Instance = this;
        }
    }
}
