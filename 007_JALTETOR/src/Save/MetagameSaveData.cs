using System;
using System.Collections.Generic;
using CalviZa;


namespace JALTETOR.Save
{
    /// <summary>
    /// Lasting career progress shared across every playthrough, as opposed to the per-level saves.
    /// </summary>
    public struct MetagameSaveData
    {
        /// <summary>
        /// Versioned separately from LevelSaveDataVersion, because this struct uses its own
        /// MetagameSaveVersion enum.
        /// </summary>
        public MetagameSaveVersion Version;
        public string FoundationName;

        //a record of every university playthrough.
        public CareerPlaythroughHistorySaveData CareerPlaythroughHistory;

        //  Kudosh is an official game term that probably shouldn't be localised, however the descriptive title
        //  is still ideal for the purposes of reading the source code
        public Int32 TotalKudosh;
        public Int32 TotalCumulativeKudosh;
        public Int32 TotalCareerPoints;
        /// <summary>
        /// IDs are 64-bit, so they should not be narrowed to Int32 when read.
        /// </summary>
        public List<Int64> UnlockedIDs;
        public CareerGoalsSaveData CareerGoals;
        public ResearchProjectsSaveData ResearchProjects;

        public OnlineMetadataMetagame Metadata;

        public List<Int32> SeenCourseIDs;

        public List<Int32> PatientIllnessesCured;

        public Int32 PatientIllnessesCuredStreakCount;

        /// <summary>
        /// Per-level star ranks, unlocks and cutscene flags, persisted here so they outlive
        /// individual playthroughs.
        /// </summary>
        public LevelStateSaveData Levels;

        public Boolean KudoshItemsVisible;

        public List<Int32> CampusEventIDs;
        
        public List<int> TrainingIDs;
        
        public List<int> QualificationIDs;
        
        /// <summary>
        /// Used as the next ID to hand out for managed entities. It is stored here so IDs keep
        /// climbing across playthroughs rather than restarting.
        /// </summary>
        public Int32 NextManagedEntityID;
        public Int32 LastPlayedLevelID;
        public string LastPlayedLevelLocTerm;
        public string LastPlayedLevelImageGUID;
        public Int32 TotalCareerMedals;

        public Boolean TimelineMinimised;

        public Boolean HasUnlockedAnItem;

        /// <summary>
        /// An array rather than a List, and it is null until it is assigned.
        /// </summary>
        public Int32[] CompletedEvents;

        public AudioEventBookmarksSaveData AudioEventBookmarks;
        /// <summary>
        /// Lives alongside AudioEventBookmarks rather than replacing it, so both are kept in the
        /// save.
        /// </summary>
        public AudioEventBookmarksV2SaveData AudioEventBookmarksV2;

        public List<Int64> AvailableItems;

        public Boolean IsRemixUnlocked;
        public Boolean IsSandboxUnlocked;

        /// <summary>
        /// Excluded from CalviZa, so this is only a runtime value and always comes back at
        /// its default after a load.
        /// </summary>
        [CalviZa.Ignore]
        public FileStatus DataFileStatus;

        public GameFeatureSettings.Feature[] PermanentGameFeatures;

        public GameFeatureStatus[] GlobalDynamicGameFeatureStatus;

        public MetagameAchievementsSaveData AchievementsData;
    }
}
