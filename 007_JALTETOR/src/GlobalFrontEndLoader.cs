using System.Collections;
using BELLENO.Core;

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

        /// <summary>
        /// Asks the platform again which DLCs are installed and purchased.
        /// </summary>
        public static IEnumerator RefreshDLCCoroutine()
        {
            Loaded = false;
            yield return Platform.Instance.SetupDLCs();
            Loaded = true;
        }

        public static void ResetFrontEnd()
        {
            Loaded = false;
        }
    }
}
