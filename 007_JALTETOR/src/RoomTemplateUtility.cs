using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the room templates the player has deleted.
    /// </summary>
    public static class RoomTemplateUtility
    {
        private static readonly HashSet<RoomTemplate> _deleted = new HashSet<RoomTemplate>();

        public static void SetDeleted(RoomTemplate template)
        {
            if (template != null)
                _deleted.Add(template);
        }
    }
}
