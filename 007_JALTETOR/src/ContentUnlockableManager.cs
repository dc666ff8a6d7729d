using System;

namespace JALTETOR
{
    /// <summary>
    /// Tells its listeners of content unlocked through the online services.
    /// </summary>
    public static class ContentUnlockableManager
    {
        public static event Action<UnlockableName> OnContentUnlocked;

        /// <summary>
        /// The handler of the online manager's OnUnlockableUnlocked: tells the listeners.
        /// </summary>
        public static void OnUnlockableUnlocked(UnlockableName unlockableName)
        {
            OnContentUnlocked?.Invoke(unlockableName);
        }
    }
}
