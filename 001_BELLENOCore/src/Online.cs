using System;
using System.Collections;
using System.Text;
using GalmeVo;
using JALTETOR;

namespace BELLENO.Core
{
    /// <summary>
    /// Requests to the game's online services. Cloud saves go to the GalmeVo service that the
    /// OnlineManager's GalmeVoManager is signed in to, through its save requests, run on the online
    /// coroutine runner; without a sign-in they fail. The text filter answers failure.
    /// </summary>
    public static class Online
    {
        /// <summary>
        /// Asks the service to filter the text; the callback gets whether it succeeded and the
        /// filtered text.
        /// </summary>
        public static void FilterString(string text, Action<bool, string> callback)
        {
            callback?.Invoke(false, null);
        }

        /// <summary>
        /// Stores a value in the player's cloud save under the key (the save's metadata): a save is
        /// added, the value (read through the getter when sent) uploaded to its link and the upload
        /// validated. The callbacks get the key and the context.
        /// </summary>
        public static void SetCloudSave(string key, Func<object, string> getValue, object context, Action<string, object> onSuccess, Action<string, object> onFailure)
        {
            OnlineManager onlineManager = GameApp.Instance?.OnlineManager;
            if (!IsSignedIn(onlineManager))
            {
                onFailure?.Invoke(key, context);
                return;
            }
            onlineManager.BehaviourToRunCoroutinesOn.StartCoroutine(UploadCloudSave(onlineManager.GalmeVo, key, getValue, context, onSuccess, onFailure));
        }

        /// <summary>
        /// Fetches the newest cloud save stored under the key: onSuccess gets the value and the
        /// context. The service holds the signed-in player's saves only, so nothing is asked
        /// unless tryDownload is set.
        /// </summary>
        public static void GetCloudSave(OnlinePlayerID playerID, string key, object context, Action<string, object> onSuccess, Action<string, object, JALTETOR.DownloadResult, JALTETOR.OnlineResult> onFailure, bool tryDownload)
        {
            OnlineManager onlineManager = GameApp.Instance?.OnlineManager;
            if (!tryDownload || !IsSignedIn(onlineManager))
            {
                onFailure?.Invoke(key, context, JALTETOR.DownloadResult.None, JALTETOR.OnlineResult.FailFormat);
                return;
            }
            onlineManager.BehaviourToRunCoroutinesOn.StartCoroutine(DownloadCloudSave(onlineManager.GalmeVo, key, context, onSuccess, onFailure));
        }

        private static bool IsSignedIn(OnlineManager onlineManager)
        {
            return onlineManager?.BehaviourToRunCoroutinesOn != null && onlineManager.GalmeVo?.state == GalmeVoManager.State.Online;
        }

        private static IEnumerator UploadCloudSave(GalmeVoManager galmeVo, string key, Func<object, string> getValue, object context, Action<string, object> onSuccess, Action<string, object> onFailure)
        {
            ConnectionInfo connection = GalmeVoManager.connectionInfo;
            var add = new PostAddSaveRequest(connection, galmeVo.UserId, null, key, galmeVo.userToken);
            yield return add;
            if (add.IsSuccessful)
            {
                var upload = new PutUploadSaveToS3Request(connection, add.Result.url_presigned, Encoding.UTF8.GetBytes(getValue(context) ?? ""));
                yield return upload;
                if (upload.IsSuccessful)
                {
                    var validate = new PostValidateUploadRequest(connection, galmeVo.UserId, add.Result.save_id, galmeVo.userToken);
                    yield return validate;
                    if (validate.IsSuccessful)
                    {
                        onSuccess?.Invoke(key, context);
                        yield break;
                    }
                }
            }
            onFailure?.Invoke(key, context);
        }

        private static IEnumerator DownloadCloudSave(GalmeVoManager galmeVo, string key, object context, Action<string, object> onSuccess, Action<string, object, JALTETOR.DownloadResult, JALTETOR.OnlineResult> onFailure)
        {
            ConnectionInfo connection = GalmeVoManager.connectionInfo;
            var list = new GetSavesRequest(connection, galmeVo.UserId, galmeVo.userToken);
            yield return list;
            if (!list.IsSuccessful)
            {
                onFailure?.Invoke(key, context, JALTETOR.DownloadResult.None, JALTETOR.OnlineResult.FailFormat);
                yield break;
            }
            var saved = new GetSavesRequest.SuccessResponse { saves = Array.FindAll(list.Result.saves ?? new GetSavesRequest.SaveInfo[0], save => save.metadata == key) };
            if (!saved.MostRecentSave(out GetSavesRequest.SaveInfo newest))
            {
                onFailure?.Invoke(key, context, JALTETOR.DownloadResult.DownloadNoDataExists, JALTETOR.OnlineResult.Success);
                yield break;
            }
            var download = new GetDownloadSaveFromS3Request(connection, newest.url, galmeVo.userToken);
            yield return download;
            if (!download.IsSuccessful)
            {
                onFailure?.Invoke(key, context, JALTETOR.DownloadResult.None, JALTETOR.OnlineResult.FailFormat);
                yield break;
            }
            onSuccess?.Invoke(Encoding.UTF8.GetString(download.Result), context);
        }

        /// <summary>
        /// The result of a request as text for logs and debug windows.
        /// </summary>
        public static string GetFullErrorString(Enum result)
        {
            return result.ToString();
        }
    }
}
