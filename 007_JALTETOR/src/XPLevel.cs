using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A character's level and the XP gained toward the next one.
    /// </summary>
    public struct XPLevel : IComponentData
    {
        public int Level;
        /// <summary> XP gained within the current level. </summary>
        public float XP;
        /// <summary> XP the current level needs before the next one. </summary>
        public float XPToNextLevel;

        public float PercentageToNextLevel => XPToNextLevel > 0f ? XP / XPToNextLevel : 0f;
    }
}
