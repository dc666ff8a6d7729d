using BELLENO.Core.Utils;

namespace JALTETOR
{
    /// <summary>
    /// The data of a permission: the widget prefab that shows it and whether it starts enabled in a room.
    /// </summary>
    public class RoomPermissionData
    {
        public LevelPrefabPool Prefab;

        public bool DefaultState;

        public bool GetDefaultState(RoomInstance room)
        {
            return DefaultState;
        }
    }
}
