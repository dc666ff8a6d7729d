using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Overlays asked to hide during a frame; they are hidden together at the end of the frame.
    /// </summary>
    public static class OverlayUI
    {
        private static readonly List<GameObject> s_pendingHides = new List<GameObject>();

        public static void RequestHide(GameObject overlay)
        {
            if (overlay != null && !s_pendingHides.Contains(overlay))
                s_pendingHides.Add(overlay);
        }

        public static void HandleUIHides()
        {
            foreach (GameObject overlay in s_pendingHides)
                if (overlay != null)
                    overlay.SetActive(false);
            s_pendingHides.Clear();
        }
    }
}
