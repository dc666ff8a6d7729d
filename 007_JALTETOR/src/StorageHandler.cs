using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The storage the game reads and writes its files through, when a platform overrides the default.
    /// </summary>
    public static class StorageHandler
    {
        public static IPlatformStorage Override { get; private set; }

        public static void RegisterOverride(IPlatformStorage storage)
        {
            Override = storage;
        }
    }
}
