/*
 * Stores one player's metadata as a base64 string in a cloud save keyed by the file name, with the
 * player ID selecting whose save. Serialize writes a pre-header holding a format byte and a
 * MessagePack header, then the MessagePack body, and caches the base64 text; the Deserialize
 * overloads read from that cache. Download defers itself until OnlineMetadataHandler reports its
 * initial download, then fetches; completion stores the result and refreshes the cache, and
 * ForceUpload sends the cache.
 */
using System;
using CalviZa;
using MessagePack;
using Unity.Collections;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Utils;
using JALTETOR.CampusEvents;
using JALTETOR.LevelEvents;

namespace JALTETOR;

public class PlayFabDataFile : BaseOnlineDataFile
{
    private const int PREHEADER_SIZE = 3;

    private OnlinePlayerID _playerID;
    private IPlatformPlayerInfo _playerInfo;
    private string _fieldKey;
    /// <summary>
    /// Null until a Serialize or a download fills it; both Deserialize overloads return FailFormat
    /// while it is null.
    /// </summary>
    private string _fieldValueCached = null;
    private bool _hasDoneInitialDownload = false;
    private bool _isDownloading;
    private bool _isUploading;
    private DownloadResult _lastDownloadResult = DownloadResult.None;
    public override void Init(string filename, OnlinePlayerID playerID)
    {
        this._filename = filename;
        this._fieldKey = filename;

        this._playerInfo = Platform.Instance.Account.GetPlayerInfo(playerID);
        this._playerID = playerID;
    }

    public override string GetFilename()
    {
        return this._filename;
    }

    public override DownloadResult GetLastDownloadResult()
    {
        return this._lastDownloadResult;
    }

    public override OnlinePlayerID GetPlayerID()
    {
        return this._playerID;
    }

    public override void Serialize<T, H, B>(T obj, H header, B body)
    {
        using var output = Helpers.MemoryStreamManager.GetStream("testtag");

        output.WriteAhead(PREHEADER_SIZE, (outputStream) =>
        {
            outputStream.WriteByte(FORMAT_VERSION);

            MessagePackSerializer.Serialize<H>(outputStream, header);
        });

        MessagePackSerializer.Serialize<B>(output, body);

        // The stream's buffer can be longer than the data written, so only Length bytes are
        // encoded.
        this._fieldValueCached = Convert.ToBase64String(output.GetBuffer(), 0, (int)output.Length);
    }

    public override OnlineResult Deserialize<H>(out H header, out int offset)
    {
        if (this._fieldValueCached == null)
        {
            header = null;
            offset = -1;

            return OnlineResult.FailFormat;
        }

        using var input = Helpers.MemoryStreamManager.GetStreamAdvanced(Convert.FromBase64String(this._fieldValueCached), PREHEADER_SIZE);

        // remove the tag
        input.ReadWriteTag(SKIP_TAG_SIZE);

        OnlineResult result = input.DeserializeHeader(out header, out offset);

        return result;
    }

    public override B Deserialize<B>(out OnlineResult result, int offset)
    {
        if (this._fieldValueCached == null)
        {
            result = OnlineResult.FailFormat;
            return null;
        }

        using var input = Helpers.MemoryStreamManager.GetStreamAdvanced(Convert.FromBase64String(this._fieldValueCached), offset);

        result = OnlineResult.Success;
        B body = null;

        // Any exception from MessagePack becomes FailFormat with a null body; otherwise the result
        // stays Success.
        try
        {
            body = MessagePackSerializer.Deserialize<B>(input);
        }
        catch (Exception)
        {
            result = OnlineResult.FailFormat;
        }

        return body;
    }

    public override void ForceUpload()
    {
        // Only one transfer flag is set at a time; starting an upload clears the download flag.
        this._isUploading = true;
        this._isDownloading = false;

        // The callbacks receive this file as obj and cast it back; the value is supplied through a
        // getter over the cache rather than passed directly.
        Online.SetCloudSave(this._fieldKey, (_obj) => ((PlayFabDataFile)_obj)._fieldValueCached, this,
            (_filename, _obj) => ((PlayFabDataFile)_obj).OnUploadCompleted(_filename, _obj),
            (_filename, _obj) => ((PlayFabDataFile)_obj).OnUploadFailed(_filename, _obj)
            );
    }

    private bool ShouldDownloadUserData()
    {
        return this._hasDoneInitialDownload || OnlineMetadataHandler.InitialDownloadCompleted;
    }

    /// <summary>
    /// When deferred, it is called again by OnInitialDownloadCompleted, with the event's bool as
    /// forceTry.
    /// </summary>
    public override void Download(bool forceTry = false)
    {
        this._isDownloading = true;
        this._isUploading = false;
        this._hasDoneInitialDownload = false;

        // Acts as an if: before the initial download, the method subscribes itself and returns
        // with _isDownloading still true. Removing before adding leaves one subscription however
        // often this runs.
        while (!OnlineMetadataHandler.InitialDownloadCompleted)
        {
            OnlineMetadataHandler.OnInitialDownloadCompleted -= this.Download;
            OnlineMetadataHandler.OnInitialDownloadCompleted += this.Download;
            return;
        }

        // Drops the deferred subscription when this call came from the event.
        OnlineMetadataHandler.OnInitialDownloadCompleted -= this.Download;

        // On failure the current cache is passed on, so the stored value is kept. The final
        // argument is true for the local player, and for others only when forceTry is set.
        Online.GetCloudSave(this._playerID, this._fieldKey, this,
            (_value, _obj) => ((PlayFabDataFile)_obj).OnDownloadCompleted(_value, DownloadResult.DownloadSuccess, OnlineResult.Success),
            (_filename, _obj, _result, _onlineResult) => ((PlayFabDataFile)_obj).OnDownloadCompleted(((PlayFabDataFile)_obj)._fieldValueCached, _result, _onlineResult),
            this._playerInfo.IsLocalPlayer || forceTry // take a best effort at downloading other
                                                 // player's data
            );

        this._hasDoneInitialDownload = true;
    }

    private void OnUploadCompleted(string filename, object obj)
    {
        this._isUploading = false;
    }

    private void OnUploadFailed(string filename, object obj)
    {
        this._isUploading = false;
    }

    private void OnDownloadCompleted(OnlinePlayerID playerID, string filename, object obj, DownloadResult result, OnlineResult onlineResult)
    {
        this.OnDownloadCompleted(obj, result, onlineResult);
    }

    private void OnDownloadCompleted(object obj, DownloadResult result, OnlineResult onlineResult)
    {
        this._lastDownloadResult = result;
        this.LastResult = onlineResult;

        this._isDownloading = false;

        // The downloaded string replaces the cache only when this file has done its first download
        // or the handler's initial download is complete.
        if (this.ShouldDownloadUserData())
        {
            this._fieldValueCached = (string)obj;
        }
    }
}
