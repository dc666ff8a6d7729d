/*
 * Scriptable asset with an ID that holds a name, a Kudosh amount, a current level ID, arrays of
 * unlocked levels, rooms and courses, and ID arrays for items, upgrades, research and other
 * features.
 */
using BELLENO.Core.Serialisation;

namespace JALTETOR;

public class SkipState : ScriptableObjectWithID
{
    public string Name;
    public int Kudosh;
    public int CurrentLevelID;
    public LevelData[] UnlockedLevels;
    public RoomLiteDefinition[] UnlockedRooms;
    public CourseLiteDefinition[] UnlockedCourses;
    /// <summary>
    /// Refers to other SkipState assets, so states can chain to earlier ones.
    /// </summary>
    public SkipState[] PreviousSkipStates;
    public int[] UnlockedItems;
    public int[] UnlockedUpgrades;
    public int[] UnlockedResearch;
    public int[] CompletedResearch;
    public int[] HiringQualifications;
    public int[] TrainingQualifications;
    public int[] MarketingCampaigns;
    public int[] CampusEvents;

    /// <summary>
    /// Per-level entry holding a star rating, an unlock state and a level ID.
    /// </summary>
    [System.Serializable]
    public class LevelData
    {
        public LevelStarRank StarRating;
        public LevelUnlockState UnlockState;
        public int LevelID;
    }
}
