using System;
using CalviZa;
using BELLENO.Core;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR.Save
{
    // Increment version whenever an updated is added, include a description of the change
    public enum SandboxSaveVersion
    {
        Unversioned = 0,
        FirstVersion = 1,
        /// <summary>
        /// Saves older than this value lack SelectedMode, so loading must supply a default for
        /// them.
        /// </summary>
        AddedModeConfig,
        
        // Keep last
        OnePastLatest,
    }

    public struct SandboxSaveData
    {
        // Version number is always second (after date) in each the save header and body 
        // so we can easily read the version during load
        public SandboxSaveVersion Version;
        public SandboxCreateNewMenu.ESandboxMode SelectedMode;
        public string UserDefinedName;
        public int LevelID;
        public int Cash;
        public int Kudosh;
        public float IncomeMultiplier;
        /// <summary>
        /// Percentage, so 50 means half the normal allowance; values outside 0-100 are not
        /// expected.
        /// </summary>
        public int MonthlyAllowance; //in percentage Range 0-100
        public SandboxSettings.CoursesOptions Courses;
        public int CoursePoints;
        /// <summary>
        /// Percentage like MonthlyAllowance, 0-100.
        /// </summary>
        public int StaffHiring; // in percentage Range 0-100
        public int Temperature; // in degrees celsius
        public SandboxSettings.RoomsOptions Rooms;
        public SandboxSettings.ItemsOptions Items;
        public SandboxSettings.UpgradesOptions Upgrades;
        public SandboxSettings.PlotsOwnedOptions PlotsOwned;
        
        /// <summary>
        /// Zero turns objectives off, in which case completing one does not count; 1 to 4 pick one
        /// of the four objective sets.
        /// </summary>
        public int Objectives; // 0, 1, 2, 3, or 4 (off with the four different objectives, if off, completion of objectives doesnt increment)
        public SandboxSettings.OptionsToggle OptionalObjectives;
        public SandboxSettings.OptionsToggle VIPVisits;
        public SandboxSettings.OptionsToggle Disasters;
        public SandboxSettings.OptionsToggle Invaders;
        public SandboxSettings.OptionsToggle StaffOnTour;
        public SandboxSettings.OptionsToggle StudentCrazes;
        /// <summary>
        /// Starting values applied when the sandbox campus is created.
        /// </summary>
        public int InitialUniversityRating;
        public int InitialUniversityLevel;
        public SandboxSettings.RoomCustomisationOptions RoomCustomisation;
        public SandboxSettings.StaffCustomisationOptions StaffCustomisation;
        public SandboxSettings.LandscapingOptions Landscaping;
        
        /// <summary>
        /// Runtime-only status, never written to the file; set by the loader after reading.
        /// </summary>
        [Ignore] public FileStatus DataFileStatus;// Do not serialise, added after being loaded in CampusSaveAndLoadManager
    }
    
    public class SandboxSaveDataAndHeader
    {
        public SandboxSaveData SandboxSaveData;
        public SandboxSaveHeader SandboxSaveHeader;

        /// <summary>
        /// The campus as it stood when saved, shown in the save's inspector.
        /// </summary>
        public string LevelName;
        public int CampusRank;
        public int CampusRankXP;
        public int StaffCount;
        public int StudentCount;
    }
}
