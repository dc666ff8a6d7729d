/*
 * Asks the server to validate a save's upload, with a POST to save/validateupload carrying the
 * user id and save id. It runs as a self-driving enumerator like the other save requests. It
 * exposes no Result, so IsSuccessful alone reports the outcome.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace GalmeVo
{
    [UnityEngine.Scripting.Preserve]
    public partial class PostValidateUploadRequest : IEnumerator
    {
        public enum Status : uint
        {
            None = 0,
            Pending = 1 << 0,

            Error_Connection = 1 << 1,

            Error_DataProcessing = 1 << 2,

            Error_UnknownProtocolError = 1 << 3,

            Error_SuccessResponseInvalidJson = 1 << 6,

            AnyError = Error_Connection | Error_DataProcessing | Error_UnknownProtocolError | Error_SuccessResponseInvalidJson,

            Success = 1u << 31,
        };

        private Status _status = Status.None;

        private readonly ConnectionInfo _connectionInfo;
        private readonly int _userId;
        private readonly string _saveId;
        private readonly string _userToken;

        private System.Collections.IEnumerator _coroutine;

        public object Current => _coroutine?.Current;
        public bool IsSuccessful => (_status & Status.Success) != Status.None;

        public bool MoveNext()
        {
            if (_coroutine != null)
                return _coroutine.MoveNext();

            _coroutine = RequestCoroutine();
            return true;
        }

        public void Reset()
        {
        }

        private IEnumerator RequestCoroutine()
        {
            string subdomain = "api2";
            string path = "save/validateupload";

            // Pending is set before the body is serialized and the request is created.
            _status = Status.Pending;

            UnityWebRequest request = RestAPI.CreatePostWebRequest(
                _connectionInfo,
                subdomain,
                path,
                _userToken,
                Newtonsoft.Json.JsonConvert.SerializeObject(new { user_id = _userId, save_id = _saveId }));

            yield return request.SendWebRequest();
            HandleWebResponse(request);
        }
    }
}
