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


    public Action OnLatestData;


    private Coroutine _getLatestCoroutine;
    private readonly OnlineFileDownloadHelper _fileDownloadHelper;
    public OnlineMetadata LocalPlayerData { get; private set; }
    public readonly Dictionary<OnlinePlayerID, OnlineMetadata> FriendsData;
    private BaseOnlineDataFile _localPlayerFile;
    private List<BaseOnlineDataFile> _friendsFiles;

    private bool _establishedFriendsUpdatedAction = false;
    private bool _subscribedToPreferencesEvents = false;

    public string FileName => OnlineMetadata.FILENAME;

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
            // Stops the fetch already in progress so two coroutines never fill FriendsData at
            // once.
            Mono.RelieveCoroutine(this._getLatestCoroutine);
            this._getLatestCoroutine = null;
        }

        this._getLatestCoroutine = Mono.StartCoroutine(this.GetFriendsLatestDataCoroutine());
        // The coroutine's first step only clears the list, so the friends files are replaced here
        // before its download loop reads them.
        this.InitFriendsFiles();
    }

    public override void Destroy()
    {
        BELLENOLog.Debug("Destroy OnlineMetadataHandler");

        if (this._getLatestCoroutine != null)
        {
            Mono.RelieveCoroutine(this._getLatestCoroutine);
            this._getLatestCoroutine = null;
        }

        this.UnSubscribeToGameEvents();

        BELLENOPlatform.FriendsListUpdatedEvent.Unsubscribe(this.OnFriendsListUpdated);

        this._establishedFriendsUpdatedAction = false;

        BELLENOEvent.DisplayDebugInfo.Unsubscribe(this.OnDisplayDebugInfo);

        // Only unsubscribes when the subscribe actually happened, because that subscribe waits for
        // platform readiness.
        if (this._subscribedToPreferencesEvents)
        {
            Preferences.InGameOnlineVisibilityChangeEvent.Unsubscribe(this.OnOnlineVisibilityChange);
            this._subscribedToPreferencesEvents = false;
        }
    }

    private IEnumerator OnlineMetadataHandlerGetInitialDataCoroutine()
    {
        // The local profile must load first; the friends fetch then raises OnLatestData.
        yield return this.StartCoroutine(this.GetLocalPlayerLatestDataCoroutine());
        yield return this.StartCoroutine(this.GetFriendsLatestDataCoroutine());

        this.subscribedGameEvents = true;
    }

    private IEnumerator GetLocalPlayerLatestDataCoroutine()
    {
        while (this._localPlayerFile.isDownloading)
        {
            yield return null;
        }

        // With no stored profile, defaults are created and uploaded at once so later reads find a
        // file.
        if (this._localPlayerFile.GetLastDownloadResult() == DownloadResult.DownloadNoDataExists)
        {
            // we should make it and give default data

            this.LocalPlayerData = new OnlineMetadata();
            this._localPlayerFile.ForceUpload();
            yield break;
        }

        this.LocalPlayerData = this._localPlayerFile.Deserialize<OnlineMetadata>(out _);
        // Keeps the stored last level at least as high as the local score, uploading only when it
        // grows.
        if (this.GetLocalPlayerLevelScore() > this.LocalPlayerData.LastCampusLevel)
        {
            this.LocalPlayerData.LastCampusLevel = this.GetLocalPlayerLevelScore();
            this._localPlayerFile.ForceUpload();
        }
    }

    private IEnumerator GetFriendsLatestDataCoroutine()
    {
        // Cleared at the start, so readers see a partial set while downloads are pending.
        this.FriendsData.Clear();

        foreach (BaseOnlineDataFile dataFile in this._friendsFiles)
        {
            while (dataFile.isDownloading)
            {
                yield return null;
            }

            OnlineMetadata data = dataFile.Deserialize<OnlineMetadata>(out _);
            OnlinePlayerID playerID = dataFile.GetPlayerID();
            if (data != null)
            {
                // Add throws on a duplicate key, so each friend file must have a distinct player
                // ID.
                this.FriendsData.Add(playerID, data);
            }
        }

        this._getLatestCoroutine = null;
        this.OnLatestData?.Invoke();
        // OnLatestData is a one-shot hook; it is cleared after firing so each caller must register
        // again.
        this.OnLatestData = null;
    }

    private void StopGettingLatest()
    {
        // Dropping the pending hook means a cancelled fetch never notifies the waiting caller.
        this.OnLatestData = null;

        if (this._getLatestCoroutine == null)
        {
            return;
        }

        Mono.RelieveCoroutine(this._getLatestCoroutine);
        this._getLatestCoroutine = null;
    }

    public void SubscribeToGameEvents()
    {
        // Guarded so repeated calls do not add the same handlers twice.
        if (this.subscribedGameEvents)
        {
            return;
        }

        BELLENOEvent.DisplayDebugInfo.Subscribe(this.OnDisplayDebugInfo);

        if (C.CampusMode)
        {
            LoadAndRestoredFromSave.Instance.Subscribe(this.OnLevelLoadedAndRestoredFromSave);
            AcademicYearEnd.Instance.Subscribe(this.OnYearEnd);
        }
        if (BELLENO.Core.Platform.BELLENOPlatform.IsReady)
        {
            this.SubscribeToPreferencesEvents();
        }
        else
        {
            // Preferences events are only subscribed once the platform is ready.
            BELLENO.Core.Platform.BELLENOPlatform.BELLENOPlatformReadyEvent.Subscribe(this.SubscribeToPreferencesEvents);
        }

        this._establishedFriendsUpdatedAction = true;
        BELLENO.Core.Platform.BELLENOPlatform.FriendsListUpdatedEvent.Subscribe(this.OnFriendsListUpdated);
    }

    public void UnSubscribeToGameEvents()
    {
        if (!this.subscribedGameEvents)
        {
            return;
        }

        if (C.CampusMode)
        {
            LoadAndRestoredFromSave.Instance.Unsubscribe(this.OnLevelLoadedAndRestoredFromSave);
            AcademicYearEnd.Instance.Unsubscribe(this.OnYearEnd);
        }

        if (this._establishedFriendsUpdatedAction)
        {
            BELLENO.Core.Platform.BELLENOPlatform.FriendsListUpdatedEvent.Unsubscribe(this.OnFriendsListUpdated);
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

    public void UpdateAndUpload()
    {
        // Without local data or a loaded campus there is nothing to upload.
        if (this.LocalPlayerData == null || C.LevelName == null || C.CampusData == null)
        {
            return;
        }

        this.LocalPlayerData.OnlineVisibility = Preferences.OnlineVisibility.Get;

        LevelLiteConfig level = C.CampusData.CampusLevelLite;
        if (level == null)
        {
            return;
        }

        OnlineMetadataUniversity uniData = this.LocalPlayerData.Univs
            .Find((OnlineMetadataUniversity x) => x.LevelID == level.LevelID);

        if (uniData != null)
        {
            uniData.Update();
        }
        else
        {
            // The first upload for a campus adds its entry; later ones refresh it in place.
            this.LocalPlayerData.Univs.Add(new(level));
        }

        this.LocalPlayerData.LastCampusLevel = level.LevelID;

        // Metagame stats are recalculated from all universities after this campus changes.
        this.LocalPlayerData.Metagame.Update(this.LocalPlayerData.Univs);

        this._localPlayerFile.ForceUpload();
    }

    public void UpdateRemix(ChallengeModeScoreSaveData saveData)
    {
        if (this.LocalPlayerData == null)
        {
            return;
        }

        // The remix block is created only when the first challenge score arrives.
        this.LocalPlayerData.Remix ??= new();
        this.LocalPlayerData.Remix.Update(saveData,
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
                // Debug only: wipes the metagame stats and uploads the empty result.
                this.LocalPlayerData.Metagame = new();
                this._localPlayerFile.ForceUpload();
            },
            "Clear Local Meta");
    }
}
