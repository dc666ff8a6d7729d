using System;
using CalviZa;
using BELLENO.Core;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR.Save
{
    // Increment version whenever an updated is added, include a description of the change
    public enum UserProfileSaveVersion
    {
        /// <summary>
        /// Members after this take implicit values one above the previous, so new entries go just
        /// before OnePastLatest and existing ones are never reordered.
        /// </summary>
        Unversioned = 0,
        FirstVersion, 
        Version2,
        UpdatedChallengeScoreData,
        ModdingData,
        
        // Keep last
        OnePastLatest,
    }
    
    public struct UserProfileSaveHeader
    {
        /// <summary>
        /// Header is read on its own before the body, so it carries only what a save list needs.
        /// </summary>
        public DateTime Date; // Used for sorting purposes
        public VersionNumber Version; // Used when loading
        /// <summary>
        /// Marked Ignore so it never reaches the file; it is only filled in after loading.
        /// </summary>
        [Ignore] public FileStatus HeaderFileStatus;// Do not serialise, added after being loaded in CampusSaveAndLoadManager
    }
    
    public struct UserProfileSaveData
    {
        // Version number is always second (after date) in each the save header and body 
        // so we can easily read the version during load
        public UserProfileSaveVersion Version;
        
        /// <summary>
        /// These flags live in the profile rather than a playthrough, so they hold across every
        /// career and sandbox save.
        /// </summary>
        public bool IsRemixUnlocked;  
        public bool IsSandboxUnlocked;  
        public bool HasSeenRemixIntro;
        
        // Modding stuff
        public bool HasVisitedModIO;  
        public bool HasLoggedIntoModIO;
        /// <summary>
        /// Stored so the same login route can be offered first on the next visit.
        /// </summary>
        public ModIO.UserPortal LastModIOUserPortal; // last selected authentication method (e.g. if the user has previously logged in with Steam, we can highlight this to the user the next time they load the game)

        public PlatformAchievementSaveData AchievementProgressData;
        public LevelAchievementsGiverUserProfileData LevelAchievementsGiverData;
        public PelteNiaCountyUserProfileData PelteNiaCountyData;
        public ConsumableRewardsUserProfileData ConsumableRewardsData;

        public ChallengeModeScoreSaveData ChallengeModeScoreSaveData;
    }
    
    
    /// <summary>
    /// Pairs the two parts after load; header and body are serialised separately.
    /// </summary>
    public class UserProfileSaveDataAndHeader
    {
        public UserProfileSaveData UserProfileSaveData;
        public UserProfileSaveHeader UserProfileSaveHeader;
    }
}
