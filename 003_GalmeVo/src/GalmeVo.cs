/*
 * Runs HTTP calls against a REST service from Unity as hand-driven enumerators: each request class
 * creates an inner coroutine on its first MoveNext, later calls advance that coroutine, and
 * Current passes along whatever it yields. The coroutine builds a UnityWebRequest through RestAPI,
 * sends it, then hands it to HandleWebResponse. RestAPI joins an endpoint, subdomain and path into
 * the URL and adds bearer-token and API-key headers; the save upload instead takes a full URL and
 * at most one extra header. Each class keeps a bit-flag Status field that the coroutine sets to
 * Pending and its public getters read.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Uploads (PUT) a binary save file to S3.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public partial class PutUploadSaveToS3Request : IEnumerator
    {
        /// <summary>
        /// Bit flags, one bit per state, so several can be tested at once with a bitwise AND;
        /// Success uses the top bit (0x80000000).
        /// </summary>
        public enum Status : uint
        {
            None                          = 0U,
            Pending                       = 1U,
            Error_Connection              = 2U,
            Error_DataProcessing          = 4U,
            Error_UnknownProtocolError    = 8U,
            Error_SuccessResponseInvalidJson = 64U,

            Success   = 2147483648U,
            /// <summary>
            /// None is 0 and adds nothing to the OR, so AnyError is 2|4|8|64 = 78: every error bit,
            /// but neither Pending nor Success.
            /// </summary>
            AnyError  = None | Error_Connection | Error_DataProcessing | Error_UnknownProtocolError | Error_SuccessResponseInvalidJson
        }

        /// <summary>
        /// Starts as None, becomes Pending once the coroutine runs, and is changed afterwards only
        /// by HandleWebResponse.
        /// </summary>
        private Status _status;
        private readonly ConnectionInfo _connectionInfo;
        private readonly string _url;
        private readonly byte[] _data;
        private IEnumerator _coroutine;

        /// <summary>
        /// Null until the inner coroutine exists and has yielded, including on the step where the
        /// first MoveNext only creates it.
        /// </summary>
        public object Current => _coroutine?.Current;
        /// <summary>
        /// Compares with ==, so this is true only when the status is exactly Success, with no other
        /// bit set.
        /// </summary>
        public bool IsSuccessful => _status == Status.Success;

        /// <summary>
        /// The first call only creates the coroutine and returns true without running it, so the
        /// request is built and sent on the second call; after the coroutine ends, every call
        /// returns false.
        /// </summary>
        public bool MoveNext()
        {
            if (_coroutine != null)
                return _coroutine.MoveNext();

            _coroutine = RequestCoroutine();
            return true;
        }

        /// <summary>
        /// Does nothing, so a finished request cannot be rewound; a new instance is needed to send
        /// again.
        /// </summary>
        public void Reset() { }

        private IEnumerator RequestCoroutine()
        {
            _status = Status.Pending;
            // Create the UnityWebRequest using the built-in helper
            UnityWebRequest request = RestAPI.CreatePutWebRequest(_data, null, null, _url);
            var asyncOp = request.SendWebRequest();
            // Poll until complete
            while (!request.isDone)
            {
                _status = Status.Pending;
                yield return null;
            }
            // Dispatch the response
            HandleWebResponse(request);
        }
    }

    /// <summary>
    /// Helper for building UnityWebRequests to the GalmeVo HTTP API.
    /// </summary>
    public static partial class RestAPI
    {
        internal static UnityWebRequest CreateGetWebRequest(
            ConnectionInfo connectionInfo,
            string subdomain,
            string path,
            string userToken,
            [Optional] string overrideEndPoint,
            [Optional] string overrideApiKey)
        {
            // Build the full URL
            string endpoint = overrideEndPoint ?? connectionInfo.EndPoint;
            // With EndPoint E, subdomain "api2" and path "user/getinventory", the URL is
            // "E/api2/user/getinventory"; an empty override is still non-null and replaces E.
            string url = $"{endpoint}/{subdomain}/{path}";
            UnityWebRequest request = UnityWebRequest.Get(url);
            ApplyDefaultHeaders(request, userToken, overrideApiKey);
            return request;
        }

        internal static UnityWebRequest CreatePostWebRequest(
            ConnectionInfo connectionInfo,
            string subdomain,
            string path,
            string userToken,
            [Optional] string jsonPayload,
            [Optional] string postData,
            [Optional] string setEndPoint,
            [Optional] string overrideApiKey)
        {
            // Falls back to the connection's endpoint only when setEndPoint is null, as in the GET
            // and DELETE builders.
            string endpoint = setEndPoint ?? connectionInfo.EndPoint;
            string url = $"{endpoint}/{subdomain}/{path}";
            byte[] bodyRaw;
            // jsonPayload wins when both bodies are given; postData is then ignored, and the
            // payload is sent with a trailing CRLF.
            if (jsonPayload != null)
            {
                string payload = jsonPayload + "\r\n";
                bodyRaw = System.Text.Encoding.UTF8.GetBytes(payload);
            }
            else
            {
                // With neither body given, an empty JSON object "{}" is sent.
                bodyRaw = System.Text.Encoding.UTF8.GetBytes(postData ?? "{}");
            }
            var request = new UnityWebRequest(url, UnityWebRequest.kHttpVerbPOST);
            request.uploadHandler = new UploadHandlerRaw(bodyRaw);
            request.downloadHandler = new DownloadHandlerBuffer();
            // Content-Type is set before the default headers, which add only Authorization and
            // x-api-key, so it is never overwritten.
            request.SetRequestHeader("Content-Type", "application/json");
            ApplyDefaultHeaders(request, userToken, overrideApiKey);
            return request;
        }

        internal static UnityWebRequest CreateDeleteWebRequest(
            ConnectionInfo connectionInfo,
            string subdomain,
            string path,
            string userToken,
            [Optional] string overrideEndPoint,
            [Optional] string overrideApiKey)
        {
            string endpoint = overrideEndPoint ?? connectionInfo.EndPoint;
            string url = $"{endpoint}/{subdomain}/{path}";
            // Unlike the POST and PUT builders, this one attaches no DownloadHandlerBuffer here.
            var request = UnityWebRequest.Delete(url);
            ApplyDefaultHeaders(request, userToken, overrideApiKey);
            return request;
        }

        internal static UnityWebRequest CreatePutWebRequest(
            byte[] data,
            string header,
            string headerValue,
            string url)
        {
            // Takes a ready-made URL and raw bytes instead of ConnectionInfo, so no endpoint
            // joining happens; the bytes are uploaded unchanged.
            var request = new UnityWebRequest(url, UnityWebRequest.kHttpVerbPUT);
            request.uploadHandler = new UploadHandlerRaw(data);
            request.downloadHandler = new DownloadHandlerBuffer();
            request.SetRequestHeader("Content-Type", "application/json");
            // The extra header is set only when both its name and value are non-empty; a name
            // without a value is silently dropped.
            if (!string.IsNullOrEmpty(header) && !string.IsNullOrEmpty(headerValue))
                request.SetRequestHeader(header, headerValue);
            return request;
        }

        /// <summary>
        /// Reads a JSON response body into value; false when the body is not JSON of that shape.
        /// </summary>
        internal static bool TryParseJson<T>(string json, out T value) where T : class
        {
            try
            {
                // A null body gives null without calling the parser; a JSON literal null also
                // deserializes to null.
                value = json == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                value = null;
            }
            // Any null result, whether from a null body, a JSON null or a caught parse error,
            // turns into false; exceptions other than JsonException still propagate.
            return value != null;
        }

        /// <summary>
        /// Sends the user's token as a bearer Authorization header and, when given, the API key.
        /// </summary>
        private static void ApplyDefaultHeaders(UnityWebRequest request, string userToken, string apiKey)
        {
            // A null or empty token sends no Authorization header at all, rather than an empty
            // "Bearer " value.
            if (!string.IsNullOrEmpty(userToken))
                request.SetRequestHeader("Authorization", "Bearer " + userToken);
            if (!string.IsNullOrEmpty(apiKey))
                request.SetRequestHeader("x-api-key", apiKey);
        }
    }

    /// <summary>
    /// Fetches the current user's profile data from the REST API.
    /// </summary>
    public partial class GetUserDataRequest : IEnumerator
    {
        public enum Status : uint
        {
            None                          = 0U,
            Pending                       = 1U,
            Error_Connection              = 2U,
            Error_DataProcessing          = 4U,
            Error_UnknownProtocolError    = 8U,
            Error_SuccessResponseInvalidJson = 64U,
            Success   = 2147483648U,
            AnyError  = None | Error_Connection | Error_DataProcessing | Error_UnknownProtocolError | Error_SuccessResponseInvalidJson
        }

        private Status _status;
        private readonly ConnectionInfo _connectionInfo;
        private readonly int _userId;
        private readonly string _userToken;
        private SuccessResponse _successResponse;
        private IEnumerator _coroutine;

        public object Current => _coroutine?.Current;
        /// <summary>
        /// True when any of the four error bits (mask 78) is set; Pending or Success alone give
        /// false.
        /// </summary>
        public bool HasAnyError => HasStatus(Status.AnyError);
        public bool IsSuccessful => HasStatus(Status.Success);
        public SuccessResponse Result => _successResponse;

        public bool MoveNext()
        {
            if (_coroutine != null)
                return _coroutine.MoveNext();

            _coroutine = RequestCoroutine();
            return true;
        }

        public void Reset() { }

        /// <summary>
        /// Any shared bit counts, so a combined mask matches if one flag is present; passing None
        /// always returns false because x &amp; 0 is 0.
        /// </summary>
        public bool HasStatus(Status status)
        {
            return (_status & status) != Status.None;
        }

        private IEnumerator RequestCoroutine()
        {
            string subdomain = "api2";
            string path = "user/getuserdata";
            // string.IsNullOrEmpty(null) is always true, so the query is always "overrides=false"
            // and the path becomes "user/getuserdata?overrides=false".
            string query = $"overrides={(string.IsNullOrEmpty(null) ? "false" : null)}";
            path += "?" + query;

            _status = Status.Pending;

            UnityWebRequest request = RestAPI.CreateGetWebRequest(
                _connectionInfo,
                subdomain,
                path,
                _userToken);

            // Yields the send operation, which Current exposes to the driver; HandleWebResponse
            // runs on the next MoveNext after that, with no isDone loop like the upload's.
            yield return request.SendWebRequest();
            HandleWebResponse(request);
        }

        /// <summary>
        /// The nullable fields can hold null, while Id, Id_Role and internal_tester fall back to 0
        /// and false when no value is set.
        /// </summary>
        [Serializable]
        public class SuccessResponse
        {
            public int Id;
            public DateTime CreatedAt;
            public string Username;
            public string Email;
            public int Id_Role;
            public string Role;
            public string G2GScore;
            public string Signature;
            public string Description;
            public bool? IsPublic;
            public bool? IsModerated;
            public bool? IsConfirmed;
            public int? UnreadNotifications;
            public int? UnreadDiscussions;
            public int? PostsCount;
            public int? ThreadsCount;
            public int? IdeasCount;
            public int? TutorialsCount;
            public int? VoteCommentsCount;
            public int? BlogCommentsCount;
            public int? QuestionsCount;
            public int? AnswersCount;
            public int? BadgesCount;
            public int? AvatarsCount;
            public int? TitlesCount;
            public int? BadgeRanking;
            public int? ScoreRanking;
            public int? InfractionScore;
            public DateTime? LastActivityAt;
            public DateTime? LastPostedAt;
            public string Links;
            public string Titles;
            public string AvatarUrl;
            public string BannerUrl;
            public string Tag;
            public User.Role role;
            public bool internal_tester;
        }
    }

    /// <summary>
    /// Fetches the current user's inventory.
    /// </summary>
    public partial class GetUserInventoryRequest : IEnumerator
    {
        public enum Status : uint
        {
            None                          = 0U,
            Pending                       = 1U,
            Error_Connection              = 2U,
            Error_DataProcessing          = 4U,
            Error_UnknownProtocolError    = 8U,
            Error_SuccessResponseInvalidJson = 64U,
            Success   = 2147483648U,
            AnyError  = None | Error_Connection | Error_DataProcessing | Error_UnknownProtocolError | Error_SuccessResponseInvalidJson
        }

        private Status _status;
        private readonly ConnectionInfo _connectionInfo;
        private readonly int _userId;
        private readonly string _userToken;
        private InventoryResponse _successResponse;
        private IEnumerator _coroutine;

        public object Current => _coroutine?.Current;
        /// <summary>
        /// Bitwise test, so this stays true even if another bit is set alongside Success, unlike
        /// the exact match in the upload class.
        /// </summary>
        public bool IsSuccessful => (_status & Status.Success) != Status.None;
        /// <summary>
        /// Exposes the raw flags so callers can tell Pending from a specific error bit.
        /// </summary>
        public Status CurrentStatus => _status;
        public InventoryResponse Result => _successResponse;

        public bool MoveNext()
        {
            if (_coroutine != null)
                return _coroutine.MoveNext();

            _coroutine = RequestCoroutine();
            return true;
        }

        public void Reset() { }

        private IEnumerator RequestCoroutine()
        {
            string subdomain = "api2";
            string path = "user/getinventory";

            _status = Status.Pending;

            UnityWebRequest request = RestAPI.CreateGetWebRequest(
                _connectionInfo,
                subdomain,
                path,
                _userToken);

            yield return request.SendWebRequest();
            HandleWebResponse(request);
        }

        [Serializable]
        public class InventoryItem
        {
            public int Id;
            public string Item_Name;
            public bool Is_Active;
            public bool Is_Consumed;
        }

        [Serializable]
        public class InventoryResponse
        {
            /// <summary>
            /// The inventory arrives as one array in a wrapper object; Is_Active and Is_Consumed
            /// default to false for any item that does not set them.
            /// </summary>
            public InventoryItem[] Items;
        }
    }
}
