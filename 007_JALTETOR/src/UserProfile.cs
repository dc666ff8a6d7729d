using JALTETOR.Save;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Profile flags kept in memory; they reach storage only when copied out through
    /// WriteToSaveData, which also takes the platform's achievement progress.
    /// </summary>
    public class UserProfile
    {
        /// <summary> Whether the profile has been loaded. </summary>
        public bool LoadComplete { get; private set; }

        public System.Collections.IEnumerator LoadAsync()
        {
            LoadComplete = true;
            yield break;
        }

        public void NotifySaveComplete() => OnSaveComplete?.Invoke();

        public bool IsRemixUnlocked
        {
            get;
            set;
        }

        public bool IsSandboxUnlocked
        {
            get;
            set;
        }

        public bool HasSeenRemixIntro
        {
            get;
            set;
        }

        public bool HasVisitedModIO
        {
            get;
            set;
        }

        public bool HasLoggedIntoModIO
        {
            get;
            set;
        }

        public ModIO.UserPortal LastModIOUserPortal
        {
            get;
            set;
        }

        /// <summary>
        /// Copies every flag and the last portal into the caller's struct by ref, overwriting those
        /// fields; other fields of saveData are left unchanged.
        /// </summary>
        public void WriteToSaveData(ref UserProfileSaveData saveData)
        {
            saveData.IsRemixUnlocked = this.IsRemixUnlocked;
            saveData.IsSandboxUnlocked = this.IsSandboxUnlocked;
            saveData.HasSeenRemixIntro = this.HasSeenRemixIntro;
            saveData.HasVisitedModIO = this.HasVisitedModIO;
            saveData.HasLoggedIntoModIO = this.HasLoggedIntoModIO;
            saveData.LastModIOUserPortal = this.LastModIOUserPortal;
            saveData.AchievementProgressData ??= new BELLENO.Core.PlatformAchievementSaveData();
            BELLENO.Core.Platform.Instance?.Achievements?.GetProgressToSave(ref saveData.AchievementProgressData);
        }

        public string DisplayLanguage { get; set; }

        public string AudioLanguage { get; set; }

        public FullScreenMode DisplayMode { get; set; }

        /// <summary> Hash of the installed DLC packages when the profile was last saved. </summary>
        public int DLCUnlocked { get; set; }

        public float OptionMusic { get; set; } = 1f;

        public float OptionRadio { get; set; } = 1f;

        public float OptionSfx { get; set; } = 1f;

        public float OptionTannoy { get; set; } = 1f;

        /// <summary> Raised once the profile has been written. </summary>
        public event System.Action OnSaveComplete;

        /// <summary> Hands the volume options to the audio manager. </summary>
        public void ApplyPreferences()
        {
            GameAudioManager.Instance?.ApplyVolumeSettings(this);
        }
    }
}
