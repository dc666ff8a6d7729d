/*
 * Keeps the local player's online metadata and each other known player's copy in step with cloud
 * data files. The local file and one file per other player start downloading when created;
 * coroutines wait on each download, deserialize into LocalPlayerData and FriendsData, and then
 * fire OnLatestData once. Year-end and visibility-change events and the debug buttons rebuild the
 * local entry for the current level and force an upload. A friends-list update cancels any running
 * fetch, recreates the friends files and starts a new fetch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Utils;
using JALTETOR.LevelEvents;
using JALTETOR.CampusEvents;

namespace JALTETOR;

public partial class OnlineMetadataHandler : MustCallDestroy
{
    private static bool _debugToggle = false;

    /// <summary>
    /// True once the first download of the local player's file is done; data files wait for it
    /// before they download.
    /// </summary>
    public static bool InitialDownloadCompleted { get; private set; }

    /// <summary>
    /// Raised when the first download is done, with whether the download should be forced.
    /// </summary>
    public static event Action<bool> OnInitialDownloadCompleted;


    /// <summary>
    /// One-shot callback: invoked when a friends fetch finishes and then cleared, and also cleared
    /// by StopGettingLatest.
    /// </summary>
    public Action OnLatestData;


    /// <summary>
    /// Handle of the running friends fetch, kept so it can be stopped before another starts; the
    /// coroutine nulls it when it ends.
    /// </summary>
    private Coroutine _getLatestCoroutine;
    private readonly OnlineFileDownloadHelper _fileDownloadHelper;
    public OnlineMetadata LocalPlayerData { get; private set; }
    /// <summary>
    /// Cleared at the start of each friends fetch, so it holds only players whose data the latest
    /// pass could read.
    /// </summary>
    public readonly Dictionary<OnlinePlayerID, OnlineMetadata> FriendsData = new Dictionary<OnlinePlayerID, OnlineMetadata>();
    private BaseOnlineDataFile _localPlayerFile;
    private List<BaseOnlineDataFile> _friendsFiles;

    /// <summary>
    /// These flags let Destroy and UnSubscribeToGameEvents remove only the subscriptions that were
    /// made.
    /// </summary>
    private bool _establishedFriendsUpdatedAction = false;
    private bool _subscribedToPreferencesEvents = false;
    private bool subscribedGameEvents;

    public string FileName => OnlineMetadata.FILENAME;

    private (Type DataType, string MapName) _mapSpecificDataRequest;

    /// <summary>
    /// Asks for the friends' data of type T for one map; the online fetch reads the request.
    /// </summary>
    public void FetchMapSpecificData<T>(string mapName) => _mapSpecificDataRequest = (typeof(T), mapName);

    public void SubscribeToPreferencesEvents()
    {
        Preferences.InGameOnlineVisibilityChangeEvent.Subscribe(this.OnOnlineVisibilityChange);
        this._subscribedToPreferencesEvents = true;
    }

    private void InitDataFiles()
    {
        this.InitLocalFile();
        this.InitFriendsFiles();
    }

    private void OnFriendsListUpdated()
    {
        if (this._getLatestCoroutine != null)
        {
            // Stopping the old fetch first keeps two passes from filling FriendsData together,
            // where Dictionary.Add would throw on a player ID added twice.
            Mono.RelieveCoroutine(this._getLatestCoroutine);
            this._getLatestCoroutine = null;
        }

        // The friends files are replaced before the coroutine starts, as its first step already
        // runs into the download loop that reads them.
        this.InitFriendsFiles();
        this._getLatestCoroutine = Mono.StartCoroutine(this.GetFriendsLatestDataCoroutine());
    }

    public override void Destroy()
    {
        UnityEngine.Debug.Log("Destroy OnlineMetadataHandler");

        if (this._getLatestCoroutine != null)
        {
            Mono.RelieveCoroutine(this._getLatestCoroutine);
            this._getLatestCoroutine = null;
        }

        this.UnSubscribeToGameEvents();

        Platform.FriendsListUpdatedEvent.Unsubscribe(this.OnFriendsListUpdated);

        this._establishedFriendsUpdatedAction = false;

        BELLENOEvent.DisplayDebugInfo.Unsubscribe(this.OnDisplayDebugInfo);

        if (this._subscribedToPreferencesEvents)
        {
            Preferences.InGameOnlineVisibilityChangeEvent.Unsubscribe(this.OnOnlineVisibilityChange);
            this._subscribedToPreferencesEvents = false;
        }
    }

    /// <summary>
    /// Local data is read before friends' data. Setting subscribedGameEvents here makes a later
    /// SubscribeToGameEvents return at once and lets UnSubscribeToGameEvents do its removals.
    /// </summary>
    private IEnumerator OnlineMetadataHandlerGetInitialDataCoroutine()
    {
        yield return Mono.StartCoroutine(this.GetLocalPlayerLatestDataCoroutine());
        yield return Mono.StartCoroutine(this.GetFriendsLatestDataCoroutine());

        this.subscribedGameEvents = true;
    }

    private IEnumerator GetLocalPlayerLatestDataCoroutine()
    {
        // Polls once per frame until the file's download callback clears the flag.
        while (this._localPlayerFile.isDownloading)
        {
            yield return null;
        }

        // With no stored data the player gets a fresh default OnlineMetadata and an upload, and
        // the level check below is skipped.
        if (this._localPlayerFile.GetLastDownloadResult() == DownloadResult.DownloadNoDataExists)
        {
            // we should make it and give default data

            this.LocalPlayerData = new OnlineMetadata();
            this._localPlayerFile.ForceUpload();
            yield break;
        }

        this.LocalPlayerData = this._localPlayerFile.Deserialize<OnlineMetadata>(out _);
        // Raises LastLvl only upward, e.g. stored 3 with level 5 loaded becomes 5 and is uploaded;
        // with no level loaded the score is 0.
        if (this.GetLocalPlayerLevelScore() > this.LocalPlayerData.Body.LastLvl)
        {
            this.LocalPlayerData.Body.LastLvl = this.GetLocalPlayerLevelScore();
            this._localPlayerFile.ForceUpload();
        }
    }

    private IEnumerator GetFriendsLatestDataCoroutine()
    {
        this.FriendsData.Clear();

        foreach (BaseOnlineDataFile dataFile in this._friendsFiles)
        {
            // Files are awaited in list order, so the pass ends only after every file has
            // finished.
            while (dataFile.isDownloading)
            {
                yield return null;
            }

            OnlineMetadata data = dataFile.Deserialize<OnlineMetadata>(out _);
            OnlinePlayerID playerID = dataFile.GetPlayerID();
            // Players whose file gives no data are left out, so FriendsData can have fewer entries
            // than there are files.
            if (data != null)
            {
                this.FriendsData.Add(playerID, data);
            }
        }

        // The handle is cleared before the callback runs, and the callback is dropped after one
        // call.
        this._getLatestCoroutine = null;
        this.OnLatestData?.Invoke();
        this.OnLatestData = null;
    }

    private void StopGettingLatest()
    {
        this.OnLatestData = null;

        if (this._getLatestCoroutine == null)
        {
            return;
        }

        Mono.RelieveCoroutine(this._getLatestCoroutine);
        this._getLatestCoroutine = null;
    }

    /// <summary>
    /// Game-event listeners are added only outside the main menu; UnSubscribeToGameEvents checks
    /// Game.IsMainMenu again, so both calls must see the same value for the listeners to pair up.
    /// The preferences subscription waits for Platform.ReadyEvent when the platform is not yet
    /// ready.
    /// </summary>
    public void SubscribeToGameEvents()
    {
        if (this.subscribedGameEvents)
        {
            return;
        }

        BELLENOEvent.DisplayDebugInfo.Subscribe(this.OnDisplayDebugInfo);

        if (!Game.IsMainMenu)
        {
            GameEvents.Instance.AddListener<LoadAndRestoredFromSave>(this.OnLevelLoadedAndRestoredFromSave);
            GameEvents.Instance.AddListener<AcademicYearEnd>(this.OnYearEnd);
        }
        if (Platform.IsReady)
        {
            this.SubscribeToPreferencesEvents();
        }
        else
        {
            Platform.ReadyEvent.Subscribe(this.SubscribeToPreferencesEvents);
        }

        this._establishedFriendsUpdatedAction = true;
        Platform.FriendsListUpdatedEvent.Subscribe(this.OnFriendsListUpdated);
    }

    /// <summary>
    /// Leaves the debug-info and preferences handlers in place; Destroy removes those.
    /// </summary>
    public void UnSubscribeToGameEvents()
    {
        if (!this.subscribedGameEvents)
        {
            return;
        }

        if (!Game.IsMainMenu)
        {
            GameEvents.Instance.RemoveListener<LoadAndRestoredFromSave>(this.OnLevelLoadedAndRestoredFromSave);
            GameEvents.Instance.RemoveListener<AcademicYearEnd>(this.OnYearEnd);
        }

        if (this._establishedFriendsUpdatedAction)
        {
            Platform.FriendsListUpdatedEvent.Unsubscribe(this.OnFriendsListUpdated);
            this._establishedFriendsUpdatedAction = false;
        }
    }

    private void OnLevelLoadedAndRestoredFromSave(LoadAndRestoredFromSave ev)
    {
    }

    private void OnYearEnd(AcademicYearEnd ev)
    {
        this.UpdateAndUpload();
    }

    private void OnOnlineVisibilityChange(bool onlineVisibility)
    {
        this.UpdateAndUpload();
    }

    /// <summary>
    /// Needs LocalPlayerData and a loaded level. Updates the entry for the current level or appends
    /// one, e.g. Univs for [2, 5] while playing 8 gains a third entry, then recomputes the metagame
    /// over all entries and uploads.
    /// </summary>
    public void UpdateAndUpload()
    {
        if (this.LocalPlayerData == null || LevelManager.Instance?.LevelConfig == null)
        {
            return;
        }

        this.LocalPlayerData.Body.Visibility = Preferences.OnlineVisibility.Get;

        LevelLiteConfig level = LevelManager.Instance.LevelConfig.LiteConfig;
        if (level == null)
        {
            return;
        }

        OnlineMetadataUniversity uniData = this.LocalPlayerData.Body.Univs
            .Find((OnlineMetadataUniversity x) => x.LevelID == level.UniqueID);

        if (uniData != null)
        {
            uniData.Update();
        }
        else
        {
            this.LocalPlayerData.Body.Univs.Add(new(level));
        }

        // Set to the current level even when that is lower, unlike the load-time check, which only
        // raises it.
        this.LocalPlayerData.Body.LastLvl = level.UniqueID;

        this.LocalPlayerData.Body.Metagame.Update(this.LocalPlayerData.Body.Univs);

        this._localPlayerFile.ForceUpload();
    }

    public void UpdateRemix(ChallengeModeScoreSaveData saveData)
    {
        if (this.LocalPlayerData == null)
        {
            return;
        }

        // Remix data is created on first use, as a body may have none.
        this.LocalPlayerData.Body.Remix ??= new();
        this.LocalPlayerData.Body.Remix.Update(saveData,
            ChallengeModeSave.CurrentCompletionInfo.completedContinents);

        this._localPlayerFile.ForceUpload();
    }

    private void OnDisplayDebugInfo(DebugWindowManager.DebugWindow window)
    {
        window.Text("Online metadata updating : " + (this._localPlayerFile.IsUpdating ? "true" : "false"));
        window.Text("Last Updating Result : " + this._localPlayerFile.GetLastDownloadResult());
        window.Text("Last Updating Error : " + BELLENO.Core.Online.GetFullErrorString(this._localPlayerFile.LastResult));

        window.HorizontalLine();

        window.ButtonPair(
            () =>
            {
                this.UpdateAndUpload();
            },
            "Force Update Local Meta",

            () =>
            {
                // Replaces only the metagame totals; Univs, LastLvl and Remix stay as they are.
                this.LocalPlayerData.Body.Metagame = new();
                this._localPlayerFile.ForceUpload();
            },
            "Clear Local Meta");
    }

    /// <summary>
    /// Opens the local player's file and starts its download.
    /// </summary>
    private void InitLocalFile()
    {
        // PlayFabDataFile.Download defers itself until InitialDownloadCompleted is true, so this
        // file may start later.
        this._localPlayerFile = new PlayFabDataFile();
        this._localPlayerFile.Init(this.FileName, Platform.Instance.Account.GetLocalPlayerID());
        this._localPlayerFile.Download();
    }

    /// <summary>
    /// Opens one file for each other player the platform knows of and starts their downloads.
    /// </summary>
    private void InitFriendsFiles()
    {
        this._friendsFiles = new List<BaseOnlineDataFile>();
        Dictionary<OnlinePlayerID, IPlatformPlayerInfo> players = Platform.Instance?.Account?.GetAllPlayerInfos();
        // With no player list the new list stays empty, and a friends fetch then ends at once with
        // no data.
        if (players == null)
        {
            return;
        }

        foreach (IPlatformPlayerInfo player in players.Values)
        {
            // The local player is skipped because it has its own file.
            if (player.IsLocalPlayer)
            {
                continue;
            }

            PlayFabDataFile file = new PlayFabDataFile();
            file.Init(this.FileName, player.PlayerID);
            file.Download();
            this._friendsFiles.Add(file);
        }
    }

    /// <summary>
    /// The level of the campus being played, or 0 when none is.
    /// </summary>
    private int GetLocalPlayerLevelScore()
    {
        return LevelManager.Instance?.LevelConfig?.LiteConfig?.UniqueID ?? 0;
    }
}
