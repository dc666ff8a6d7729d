using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using CalviZa;

namespace JALTETOR.Save
{
    /// <summary>
    /// Keeps the save slots, the level saves, the user profile and the account data, and tells
    /// listeners when a save has been loaded. All are written with the project's serialiser to the
    /// platform's save storage and read back from it: a save name's slots are listed in
    /// "&lt;save name&gt;/Slots.sav", and each slot's folder "&lt;save name&gt;/&lt;slot guid&gt;/" holds its career
    /// header ("career.csav") and a save of each level played in it ("&lt;level key&gt;.lsav").
    /// </summary>
    public class SaveSystem
    {
        public enum SaveLocation
        {
            Local,
            Cloud
        }

        private static SaveSystem _instance;

        private SaveData _saveData = new SaveData();
        private UserProfile _userProfile;
        private int _operationsInProgress;

        public const string UserProfileFileName = "UserProfile.sav";
        public const string AccountDataFileName = "AccountData.sav";
        public const string UserProfileSaveDataFileName = "UserProfileSaveData.sav";
        /// <summary> A save name's slot guids, in slot order, in its folder. </summary>
        public const string SlotListFileName = "Slots.sav";
        /// <summary> A level's save in a slot's folder is named by the level's key with this extension. </summary>
        public const string LevelSaveFileExtension = ".lsav";
        /// <summary> A slot's career header in the slot's folder. </summary>
        public const string SlotHeaderFileName = SaveSystemContext.MetagameSaveName + SaveSystemContext.FileExtensionMetagameWithDot;

        private static readonly Serialiser _serialiser = new Serialiser(new SerialisationConfig
        {
            FormatterResolverType = typeof(CalviZa.Resolvers.StandardResolver),
            SerialiseAttributes = new[] { typeof(SerialisedPropertyAttribute) },
        });

        /// <summary>
        /// The profile's save data, the level saves and the slots' headers and lists are plain fields:
        /// each of their members is written, the core's DynamicArray through its own formatter.
        /// </summary>
        private static readonly Serialiser _saveDataSerialiser = new Serialiser(new SerialisationConfig
        {
            FormatterResolverType = typeof(BELLENO.Core.Serialisation.BELLENOCoreCustomTypesResolver),
            DefaultMemberSerialisation = MemberSerialisation.OptOut,
        });

        public SaveSystem()
        {
            _instance = this;
        }

        public static SaveSystem GetInstance() => _instance;

        /// <summary>
        /// The story slot that level saves are stored in and read from: set to a new guid when a new
        /// game starts, or to a listed slot's guid when that slot is continued.
        /// </summary>
        public Guid CurrentSlotGuid { get; set; } = Guid.NewGuid();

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

        private static bool Write<T>(string fileName, T value, Serialiser serialiser = null)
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

        private static T Read<T>(string fileName, Serialiser serialiser = null)
        {
            IPlatformFileInfo file = SaveStorageRoot?.GetFile(fileName);
            if (file == null || !file.Exists())
                return default;
            T value = default;
            Result result = (serialiser ?? _serialiser).Deserialise(ref value, file.Load());
            if (result.Failed)
            {
                UnityEngine.Debug.LogWarning($"{fileName} could not be read ({result}); the defaults are used.");
                return default;
            }
            return value;
        }

        /// <summary> The path of a slot's folder in the save storage, with a trailing '/'. </summary>
        private static string SlotFolder(string saveName, Guid slot) => $"{saveName}/{slot}/";

        /// <summary> The path of a save name's slot list in the save storage. </summary>
        private static string SlotListPath(string saveName) => saveName + "/" + SlotListFileName;

        /// <summary> The path of the level's save in the current story slot. </summary>
        private string LevelSavePath(object levelKey) => SlotFolder(StoryProgression.StorySaveName, CurrentSlotGuid) + levelKey + LevelSaveFileExtension;

        /// <summary> The level saves stored in a story slot, each with its level's key. </summary>
        private static IEnumerable<(string Key, LevelSaveDataAndHeader Save)> LevelSaves(Guid slot) =>
            (SaveStorageRoot?.GetSubDirectory(StoryProgression.StorySaveName).GetSubDirectory(slot.ToString()).GetFiles("*" + LevelSaveFileExtension) ?? Array.Empty<IPlatformFileInfo>())
            .Select(file => (System.IO.Path.GetFileNameWithoutExtension(file.GetName()), Read<LevelSaveDataAndHeader>(SlotFolder(StoryProgression.StorySaveName, slot) + file.GetName(), _saveDataSerialiser)));

        public void IntermediateLevelAutomaticSaveComplete() { }

        /// <summary>
        /// A level's saves are named by its key: the key of the asset its config was loaded from,
        /// which a level's lite config holds in its config reference.
        /// </summary>
        public bool DoesLevelSaveExist(LevelConfig level) => DoesLevelSaveExist(level?.RuntimeKey);

        public bool DoesLevelSaveExist(LevelLiteConfig level) => DoesLevelSaveExist(level?.LevelConfigReference.RuntimeKey);

        private bool DoesLevelSaveExist(object levelKey) =>
            levelKey != null && SaveStorageRoot?.GetFile(LevelSavePath(levelKey)).Exists() == true;

        public LevelSaveData? LoadSave(LevelLiteConfig level, out SaveFileHeader header, bool headerOnly = false) => LoadSave(level?.LevelConfigReference.RuntimeKey, out header, headerOnly);

        public LevelSaveData? LoadSave(LevelConfig level, out SaveFileHeader header, bool headerOnly = false) => LoadSave(level?.RuntimeKey, out header, headerOnly);

        /// <summary> The current slot's save of the level, read with the account data. </summary>
        private LevelSaveData? LoadSave(object levelKey, out SaveFileHeader header, bool headerOnly) =>
            Loaded(levelKey == null ? null : Read<LevelSaveDataAndHeader>(LevelSavePath(levelKey), _saveDataSerialiser), out header, headerOnly);

        /// <summary> The save read from a level save file, with the account data (null when none was read). </summary>
        private LevelSaveData? Loaded(LevelSaveDataAndHeader stored, out SaveFileHeader header, bool headerOnly)
        {
            header = stored?.LevelSaveFileHeader;
            if (stored == null || headerOnly)
                return null;
            stored.LevelSaveData.SaveData = GetSaveData();
            return stored.LevelSaveData;
        }

        /// <summary>
        /// Writes the level's save to the current slot, lists the slot in the story save if it is new,
        /// and writes the slot's career header (what the load screen shows of it).
        /// </summary>
        public void StoreLevelSave(LevelConfig level, LevelSaveData save, SaveFileHeader header)
        {
            string slotFolder = SlotFolder(StoryProgression.StorySaveName, CurrentSlotGuid);
            Write(LevelSavePath(level.RuntimeKey),
                new LevelSaveDataAndHeader { LevelSaveData = save, LevelSaveFileHeader = header, LevelSaveVersion = (int)save.Version }, _saveDataSerialiser);

            MetagameSaveHeader slotHeader = Read<MetagameSaveHeader>(slotFolder + SlotHeaderFileName, _saveDataSerialiser);
            if (slotHeader.DatePlaythroughStarted == default)
                slotHeader.DatePlaythroughStarted = header.Timestamp;
            slotHeader.Date = header.Timestamp;
            slotHeader.FoundationName = header.Name;
            slotHeader.LastPlayedLevelLocTerm = header.LevelName;
            slotHeader.totalTime = save.Time.GameTime;
            Write(slotFolder + SlotHeaderFileName, slotHeader, _saveDataSerialiser);

            List<Guid> slots = GetAllSlotGuids(StoryProgression.StorySaveName);
            if (!slots.Contains(CurrentSlotGuid))
            {
                slots.Add(CurrentSlotGuid);
                Write(SlotListPath(StoryProgression.StorySaveName), slots, _saveDataSerialiser);
            }
        }

        public void InitialiseSave(SandboxSaveDataAndHeader saveData, SaveFileHeader header) =>
            OnSaveDataInitialised?.Invoke(saveData, header);

        /// <summary> The career header of the story save's slot at this index (default when there is none). </summary>
        public MetagameSaveHeader GetSaveHeader(int slot)
        {
            List<Guid> slots = GetAllSlotGuids(StoryProgression.StorySaveName);
            return slot >= 0 && slot < slots.Count ? Read<MetagameSaveHeader>(SlotFolder(StoryProgression.StorySaveName, slots[slot]) + SlotHeaderFileName, _saveDataSerialiser) : default;
        }

        public static int GetNumberOfExistingSlots() => GetAllSlotGuids(StoryProgression.StorySaveName).Count;

        public static List<Guid> GetAllSlotGuids(string saveName) =>
            Read<List<Guid>>(SlotListPath(saveName), _saveDataSerialiser) ?? new List<Guid>();

        /// <summary> Deletes the slots' files from the save storage and takes them off the save name's list. </summary>
        public static void RemoveSaveSlot(string saveName, SaveLocation location, Guid[] guids)
        {
            List<Guid> slots = GetAllSlotGuids(saveName);
            foreach (Guid guid in guids)
            {
                foreach (IPlatformFileInfo file in SaveStorageRoot?.GetSubDirectory(saveName).GetSubDirectory(guid.ToString()).GetFiles() ?? Array.Empty<IPlatformFileInfo>())
                    file.Delete();
                slots.Remove(guid);
            }
            Write(SlotListPath(saveName), slots, _saveDataSerialiser);
        }

        /// <summary> The given name, or the name with the first free " (n)" after it, among the names of the story slots' level saves. </summary>
        public static string GetFreeSaveName(string baseName)
        {
            var used = new HashSet<string>(GetAllSlotGuids(StoryProgression.StorySaveName).SelectMany(LevelSaves).Select(s => s.Save?.LevelSaveFileHeader?.Name));
            string name = baseName;
            for (int i = 2; used.Contains(name); i++)
                name = $"{baseName} ({i})";
            return name;
        }

        /// <summary>
        /// The current slot's latest level save, and its level's config loaded by the level's key
        /// (null when no save is stored or the key loads no config).
        /// </summary>
        public void GetLatestSaveLevel(out LevelConfig levelConfig, out LoadLevelMetadata levelMetadata, out SaveFileHeader header,
            out LevelSaveData? save, out CheckpointMetadata checkpointMetadata, bool includeSkipLevelSaves = true)
        {
            levelConfig = null;
            levelMetadata = default;
            header = null;
            save = null;
            checkpointMetadata = default;
            var latest = LevelSaves(CurrentSlotGuid).Where(s => s.Save?.LevelSaveFileHeader != null)
                .OrderByDescending(s => s.Save.LevelSaveFileHeader.Timestamp).FirstOrDefault();
            if (latest.Key == null)
                return;
            save = Loaded(latest.Save, out header, false);
            levelConfig = UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<UnityEngine.GameObject>(latest.Key).WaitForCompletion()?.GetComponent<LevelConfig>();
            if (levelConfig != null)
                levelConfig.RuntimeKey = latest.Key;
        }
    }
}
