using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Values the game's files share.
    /// </summary>
    public static class Constants
    {
        public static readonly Entity NULL_ENTITY = Entity.Null;

        public static bool IsFinalBuild => !UnityEngine.Debug.isDebugBuild;

        /// <summary>
        /// The layers that room and placement checks leave out: the engine's Ignore Raycast layer.
        /// </summary>
        public const int LayerRoomIgnores = 1 << 2;

        /// <summary>
        /// The names of the localisation groups the menus load.
        /// </summary>
        public static class LocGroups
        {
            public const string MENUS_CAMPUS_EVENTS_LOC_GROUP = "Menus_CampusEvents";
        }
    }
}
