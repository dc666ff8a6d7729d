using System;
using System.Collections.Generic;
using CalviZa;
using BELLENO.Core;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR.Save
{
    
    // Increment version whenever an updated is added, include a description of the change
    public enum MetagameSaveVersion
    {
        /// <summary>
        /// Values are explicit so each number stays fixed across builds; add new entries before
        /// OnePastLatest with the next number.
        /// </summary>
        Unversioned = 0,
        FirstVersion = 1,
        CommunityProjectAdded = 2,
        /// <summary>
        /// Goals stored as plain ints up to this version and as GameIDs from the next, so loading
        /// must branch on the version.
        /// </summary>
        CareerGoalsAdded = 3, // Uses ints
        CareerGoalsSecondIter = 4, // Uses GameIDs
        ResearchProjectsAdded = 5,
        LevelUnlocksAdded = 6,
        KudoshItemsVisibleAdded = 7,
        CoursesSeenAdded = 8,
        SaveFileHistoryAdded = 9,
        FoundationNameAndEmblemAdded = 10,
        /// <summary>
        /// Saves from this version on use challenges rather than goals.
        /// </summary>
        CareerChallengesAdded = 11, // Replaces goals
        CampusEventsAdded = 12,
        ManagedEntityIDAdded = 13,
        LastLevelPlayedAdded = 14,
        TrainingAdded = 15,
        AudioEventBookmarksAdded = 16,
        AudioEventBookmarksV2Added = 17,
        AvailableItemsAdded = 18,
        QualificationsAdded = 19,
        PermanentGameFeaturesAdded = 20,
        OnlineMetadataAdded = 21,
        PatientIllnessesCuredAdded = 22,
        DynamicGlobalGameFeaturesAdded = 23,

        // Keep last
        OnePastLatest,
    }
    
    public struct MetagameSaveHeader
    {
        public DateTime Date; // Used for sorting purposes
        public VersionNumber Version; // Used when loading
        /// <summary>
        /// Start date and version stay fixed for the whole playthrough, unlike Date and Version
        /// which change on each save.
        /// </summary>
        public DateTime DatePlaythroughStarted;

        public VersionNumber VersionPlaythroughStarted;

        public int CareerPlaythroughID;
        public int TotalStars;
        public int TotalKudosh;
        public string FoundationName;
        public int TotalCareerPoints;
        public string LastPlayedLevelLocTerm;
        public string LastPlayedLevelImageGUID;
        /// <summary>
        /// The language the save was made in, and the seconds played, as the save slots show them.
        /// </summary>
        public string languageCode;
        public double totalTime;
        
        public int TotalMedals;
        public bool IsSandboxUnlocked;
        /// <summary>
        /// A save is hidden from other save files whose DLC set differs.
        /// </summary>
        public List<int> DLCs; // Other save files with different DLCs will not be able see this one
        public List<int> Unlockables;
        /// <summary>
        /// Set when the first achievement is given to the user.
        /// </summary>
        public bool IsRemixUnlocked; // Determined by the first achievement given to the user
        [Ignore] public FileStatus HeaderFileStatus;// Do not serialise, added after being loaded in CampusSaveAndLoadManager
    }
}
