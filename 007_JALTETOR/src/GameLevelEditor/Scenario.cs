using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// The level editor's scenario: its name and the limits the level's world and floor areas
    /// must keep within.
    /// </summary>
    public class Scenario
    {
        public struct WorldLimits
        {
            public float Min;
            public float Max;
        }

        public struct AreaLimits
        {
            public Vector2 Min;
            public Vector2 Max;
        }

        public string Name = string.Empty;

        public WorldLimits WorldSpaceLimits;

        public AreaLimits FloorAreaLimits;
    }
}
