using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// The loading screens a game mode shows while it loads: how many are up, and whether they may be hidden.
    /// </summary>
    public class LoadingScreenSystem : BELLENO.Core.IGameSystem
    {
        public bool CanHide = true;

        public int ScreensShown { get; private set; }

        public IEnumerator ShowLoadingScreenAsync()
        {
            ScreensShown++;
            yield break;
        }

        /// <summary>
        /// Takes one screen down, unless hiding is blocked (CanHide false).
        /// </summary>
        public IEnumerator HideLoadingScreenAsync()
        {
            if (CanHide && ScreensShown > 0)
                ScreensShown--;
            yield break;
        }

        public void RemoveAllLoadingScreens() => ScreensShown = 0;

        public void Destroy() => ScreensShown = 0;
    }
}
