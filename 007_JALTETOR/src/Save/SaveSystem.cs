using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using CalviZa;

namespace JALTETOR.Save
{
    /// <summary>
    /// Keeps the save slots, the level save headers, the user profile and the account data, and
    /// tells listeners when a save has been loaded. The user profile and the account data are
    /// written with the project's serialiser to the platform's save storage and read back from it.
    /// </summary>
    public class SaveSystem
    {
        public enum SaveLocation
        {
            Local,
            Cloud
        }

        private static SaveSystem _instance;

        /// <summary> Slot guids by save name, in slot order. </summary>
        private static readonly Dictionary<string, List<Guid>> _slots = new Dictionary<string, List<Guid>>();

        private readonly Dictionary<LevelConfig, (LevelSaveData? Save, SaveFileHeader Header)> _levelSaves =
            new Dictionary<LevelConfig, (LevelSaveData?, SaveFileHeader)>();
        private readonly List<MetagameSaveHeader> _slotHeaders = new List<MetagameSaveHeader>();
        private SaveData _saveData = new SaveData();
        private UserProfile _userProfile;
        private int _operationsInProgress;

        public const string UserProfileFileName = "UserProfile.sav";
        public const string AccountDataFileName = "AccountData.sav";
        public const string UserProfileSaveDataFileName = "UserProfileSaveData.sav";

        private readonly Serialiser _serialiser = new Serialiser(new SerialisationConfig
        {
            FormatterResolverType = typeof(CalviZa.Resolvers.StandardResolver),
            SerialiseAttributes = new[] { typeof(SerialisedPropertyAttribute) },
        });

        /// <summary> The profile's save data is a struct of plain fields: each of its members is written. </summary>
        private readonly Serialiser _saveDataSerialiser = new Serialiser(new SerialisationConfig
        {
            FormatterResolverType = typeof(CalviZa.Resolvers.StandardResolver),
            DefaultMemberSerialisation = MemberSerialisation.OptOut,
        });

        public SaveSystem()
        {
            _instance = this;
        }

        public static SaveSystem GetInstance() => _instance;

        public event Action<SandboxSaveDataAndHeader, SaveFileHeader> OnSaveDataInitialised;

        public CampusProgression CampusProgression { get; set; }
        public LevelConfig LoadedLevelConfig { get; set; }
        public bool IsSaveAutomatic { get; set; }
        public bool SaveOperations_InProgress => _operationsInProgress > 0;

        public void Update() { }

        /// <summary>
        /// The profile read from the save storage the first time it is asked for; with none saved
        /// (or none readable), a new profile with the defaults, or null if overrideNotFoundWithDefault is false.
        /// </summary>
        public UserProfile LoadUserProfile(bool overrideNotFoundWithDefault = true)
        {
            if (_userProfile == null && (_userProfile = Read<UserProfile>(UserProfileFileName)) != null)
                UnityEngine.Debug.Log($"Loaded {UserProfileFileName}: display language {_userProfile.DisplayLanguage ?? "-"}, audio language {_userProfile.AudioLanguage ?? "-"}, " +
                    $"{_userProfile.DisplayMode}, music {_userProfile.OptionMusic}, radio {_userProfile.OptionRadio}, SFX {_userProfile.OptionSfx}, tannoy {_userProfile.OptionTannoy}, " +
                    $"vsync {_userProfile.VideoPreferences?.Option_VSync}, anti-aliasing {_userProfile.VideoPreferences?.Option_AntiAliasingMode}");
            if (_userProfile == null && overrideNotFoundWithDefault)
                _userProfile = new UserProfile();
            return _userProfile;
        }

        public void SaveUserProfile(UserProfile userProfile)
        {
            _userProfile = userProfile;
            if (Write(UserProfileFileName, userProfile))
            {
                // The profile's save data, the platform's achievement progress among it, is written beside it.
                UserProfileSaveData saveData = default;
                userProfile.WriteToSaveData(ref saveData);
                Write(UserProfileSaveDataFileName, saveData, _saveDataSerialiser);
                userProfile.NotifySaveComplete();
            }
        }

        public SaveData GetSaveData()
        {
            if (!_accountDataRead)
            {
                _accountDataRead = true;
                _saveData = Read<SaveData>(AccountDataFileName) ?? _saveData;
            }
            return _saveData;
        }

        private bool _accountDataRead;

        public bool GetAccountUnlock(AccountUnlocks.UnlockType unlock) => GetSaveData().GetAccountUnlock(unlock);

        /// <summary> Writes the account data to the save storage; the write is done when this returns. </summary>
        public void SaveAccountData()
        {
            _operationsInProgress++;
            try
            {
                Write(AccountDataFileName, GetSaveData());
            }
            finally
            {
                _operationsInProgress--;
            }
        }

        public void SaveAccountData_WaitForCompletion() { }

        /// <summary> The platform's save storage folder, or null while there is no platform. </summary>
        private static IPlatformDirectoryInfo SaveStorageRoot =>
            (StorageHandler.Override ?? BELLENO.Core.Platform.Instance?.Storage)?.GetSaveStorage()?.GetRootDirectory();

        private bool Write<T>(string fileName, T value, Serialiser serialiser = null)
        {
            IPlatformDirectoryInfo root = SaveStorageRoot;
            if (root == null)
            {
                UnityEngine.Debug.LogWarning($"No platform save storage: {fileName} not saved.");
                return false;
            }
            byte[] bytes = new byte[256];
            (serialiser ?? _serialiser).Serialise(value, ref bytes, out int written);
            using (var stream = root.GetFile(fileName).OpenWrite())
                stream.Write(bytes, 0, written);
            return true;
        }

        private T Read<T>(string fileName) where T : class
        {
            IPlatformFileInfo file = SaveStorageRoot?.GetFile(fileName);
            if (file == null || !file.Exists())
                return null;
            T value = null;
            Result result = _serialiser.Deserialise(ref value, file.Load());
            if (result.Failed)
            {
                UnityEngine.Debug.LogWarning($"{fileName} could not be read ({result}); the defaults are used.");
                return null;
            }
            return value;
        }

        public void IntermediateLevelAutomaticSaveComplete() { }

        public bool DoesLevelSaveExist(LevelConfig level) => level != null && _levelSaves.ContainsKey(level);

        /// <summary> The stored level whose full config has this lite config (null when none). </summary>
        private LevelConfig FindLevel(LevelLiteConfig level) => level == null ? null : _levelSaves.Keys.FirstOrDefault(k => k != null && k.LiteConfig == level);

        public bool DoesLevelSaveExist(LevelLiteConfig level) => DoesLevelSaveExist(FindLevel(level));

        public LevelSaveData? LoadSave(LevelLiteConfig level, out SaveFileHeader header, bool headerOnly = false) => LoadSave(FindLevel(level), out header, headerOnly);

        public LevelSaveData? LoadSave(LevelConfig level, out SaveFileHeader header, bool headerOnly = false)
        {
            if (level != null && _levelSaves.TryGetValue(level, out var entry))
            {
                header = entry.Header;
                return headerOnly ? null : entry.Save;
            }
            header = null;
            return null;
        }

        public void StoreLevelSave(LevelConfig level, LevelSaveData save, SaveFileHeader header)
        {
            _levelSaves[level] = (save, header);
        }

        public void InitialiseSave(SandboxSaveDataAndHeader saveData, SaveFileHeader header) =>
            OnSaveDataInitialised?.Invoke(saveData, header);

        public MetagameSaveHeader GetSaveHeader(int slot) =>
            slot >= 0 && slot < _slotHeaders.Count ? _slotHeaders[slot] : default;

        public static int GetNumberOfExistingSlots() =>
            _slots.TryGetValue(StoryProgression.StorySaveName, out var guids) ? guids.Count : 0;

        public static List<Guid> GetAllSlotGuids(string saveName) =>
            _slots.TryGetValue(saveName, out var guids) ? guids : new List<Guid>();

        public static void RemoveSaveSlot(string saveName, SaveLocation location, Guid[] guids)
        {
            if (_slots.TryGetValue(saveName, out var list))
                list.RemoveAll(guids.Contains);
        }

        /// <summary> The given name, or the name with the first free " (n)" after it. </summary>
        public static string GetFreeSaveName(string baseName)
        {
            var used = new HashSet<string>(_instance?._levelSaves.Values.Select(v => v.Header?.Name) ?? Enumerable.Empty<string>());
            string name = baseName;
            for (int i = 2; used.Contains(name); i++)
                name = $"{baseName} ({i})";
            return name;
        }

        public void GetLatestSaveLevel(out LevelConfig levelConfig, out LoadLevelMetadata levelMetadata, out SaveFileHeader header,
            out LevelSaveData? save, out CheckpointMetadata checkpointMetadata, bool includeSkipLevelSaves = true)
        {
            levelConfig = null;
            levelMetadata = default;
            header = null;
            save = null;
            checkpointMetadata = default;
            foreach (var pair in _levelSaves)
            {
                if (header == null || pair.Value.Header?.Timestamp > header.Timestamp)
                {
                    levelConfig = pair.Key;
                    header = pair.Value.Header;
                    save = pair.Value.Save;
                }
            }
        }
    }
}
