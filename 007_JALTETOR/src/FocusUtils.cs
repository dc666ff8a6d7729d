using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Holds the entity the camera focuses on.
    /// </summary>
    public static class FocusUtils
    {
        public static ManagedEntity FocusTarget { get; private set; }

        public static void SetFocusTarget(ManagedEntity entity)
        {
            FocusTarget = entity;
        }

        /// <summary>
        /// Brings up the given menu tabs.
        /// </summary>
        public static void ShowTabs(ItemsListMenuTab[] tabs)
        {
            foreach (var tab in tabs)
            {
                if (tab != null)
                    tab.Shown = true;
            }
        }
    }
}
