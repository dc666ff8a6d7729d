using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The permissions a room offers and which of them are enabled: bit i of Data is permission i.
    /// </summary>
    public class RoomPermissionFlags
    {
        public List<IRoomPermission> Permissions = new List<IRoomPermission>();

        public ulong Data;

        public int IndexOf(IRoomPermission permission)
        {
            return Permissions.IndexOf(permission);
        }

        public bool IsDataEnabled(int index)
        {
            return index >= 0 && (Data & (1UL << index)) != 0;
        }
    }
}
