using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Consumable unlocks granted by name within a group. They are only recorded here: owning a DLC is
    /// decided by the platform alone.
    /// </summary>
    public static class UnlockableConsumable
    {
        private static readonly HashSet<(string group, string name)> s_unlocked = new HashSet<(string, string)>();

        public static void Unlock(string group, string name)
        {
            s_unlocked.Add((group, name));
        }
    }
}
