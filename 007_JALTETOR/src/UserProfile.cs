using CalviZa;
using JALTETOR.Save;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The user's profile: flags and the chosen languages, display mode and volumes. Its
    /// [SerialisedProperty] members are what SaveSystem.SaveUserProfile writes to the save storage.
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

        [SerialisedProperty]
        public bool IsRemixUnlocked
        {
            get;
            set;
        }

        [SerialisedProperty]
        public bool IsSandboxUnlocked
        {
            get;
            set;
        }

        [SerialisedProperty]
        public bool HasSeenRemixIntro
        {
            get;
            set;
        }

        [SerialisedProperty]
        public bool HasVisitedModIO
        {
            get;
            set;
        }

        [SerialisedProperty]
        public bool HasLoggedIntoModIO
        {
            get;
            set;
        }

        [SerialisedProperty]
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

        [SerialisedProperty]
        public string DisplayLanguage { get; set; }

        [SerialisedProperty]
        public string AudioLanguage { get; set; }

        [SerialisedProperty]
        public FullScreenMode DisplayMode { get; set; } = FullScreenMode.FullScreenWindow;

        /// <summary> Hash of the installed DLC packages when the profile was last saved. </summary>
        [SerialisedProperty]
        public int DLCUnlocked { get; set; }

        [SerialisedProperty]
        public float OptionMusic { get; set; } = 1f;

        [SerialisedProperty]
        public float OptionRadio { get; set; } = 1f;

        [SerialisedProperty]
        public float OptionSfx { get; set; } = 1f;

        [SerialisedProperty]
        public float OptionTannoy { get; set; } = 1f;

        /// <summary> The video preferences (vsync, anti-aliasing) that ProfileData applies. </summary>
        [SerialisedProperty]
        public ProfileData.PreferencesData VideoPreferences { get; set; } = new ProfileData.PreferencesData();

        /// <summary> Raised once the profile has been written. </summary>
        public event System.Action OnSaveComplete;

        /// <summary>
        /// Hands the volume options to the audio manager, the display mode to the screen and the
        /// video preferences to ProfileData.
        /// </summary>
        public void ApplyPreferences()
        {
            GameAudioManager.Instance?.ApplyVolumeSettings(this);
            Screen.fullScreenMode = DisplayMode;
            ProfileData.Instance.ApplyPreferences();
        }
    }
}
