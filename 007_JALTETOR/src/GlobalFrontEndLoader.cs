using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// Loads the front end's shared content and refreshes it when the DLC changes.
    /// </summary>
    public static class GlobalFrontEndLoader
    {
        /// <summary>
        /// True while the front end's content is loaded.
        /// </summary>
        public static bool Loaded { get; private set; }

        public static IEnumerator RefreshDLCCoroutine()
        {
            Loaded = false;
            yield return null;
            Loaded = true;
        }

        public static void ResetFrontEnd()
        {
            Loaded = false;
        }
    }
}
