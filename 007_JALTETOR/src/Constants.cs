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
    }
}
