using System;

namespace JALTETOR
{
    /// <summary>
    /// Tells its listeners of content unlocked through the online services.
    /// </summary>
    public static class ContentUnlockableManager
    {
        public static event Action<UnlockableName> OnContentUnlocked;
    }
}
