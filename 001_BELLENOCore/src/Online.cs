using System;

namespace BELLENO.Core
{
    /// <summary>
    /// Requests to the game's online services. No service is reachable from this build, so every
    /// request reports failure to its callback.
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
        /// Stores a value in the player's cloud save under the key; the value is read through the
        /// getter when sent. Reports failure, as there is no service.
        /// </summary>
        public static void SetCloudSave(string key, Func<object, string> getValue, object context, Action<string, object> onSuccess, Action<string, object> onFailure)
        {
            onFailure?.Invoke(key, context);
        }

        /// <summary>
        /// Fetches a player's cloud save value under the key. Reports that there is no data, as
        /// there is no service.
        /// </summary>
        public static void GetCloudSave(OnlinePlayerID playerID, string key, object context, Action<string, object> onSuccess, Action<string, object, JALTETOR.DownloadResult, JALTETOR.OnlineResult> onFailure, bool tryDownload)
        {
            onFailure?.Invoke(key, context, JALTETOR.DownloadResult.DownloadNoDataExists, JALTETOR.OnlineResult.FailFormat);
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
