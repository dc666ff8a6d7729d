using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the notifications waiting to be shown.
    /// </summary>
    public class NotificationsManager
    {
        private static NotificationsManager _instance;

        /// <summary>
        /// The instance is created on first access and then kept for the rest of the process.
        /// </summary>
        public static NotificationsManager Instance => _instance ??= new NotificationsManager();

        public List<string> CachedNotifications { get; } = new List<string>();

        public void ClearCachedNotifications()
        {
            // This empties the same list in place, so anyone holding CachedNotifications sees it
            // emptied.
            CachedNotifications.Clear();
        }
    }
}
