/*
 * Registers a new save with a POST to save/addsave, sending the user id, token and metadata as
 * JSON. The reply shape, exposed as Result, holds url_presigned and save_id. As with the other
 * requests, the first MoveNext creates RequestCoroutine, later calls advance it, and
 * HandleWebResponse receives the finished request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace GalmeVo
{
    [UnityEngine.Scripting.Preserve]
    public partial class PostAddSaveRequest : IEnumerator
    {
        [Serializable]
        public class SuccessResponse
        {
            public string url_presigned;
            public string save_id;
        }

        [Serializable]
        public class PostRegisterSaveContract
        {
            public int user_id = -1;
            public string token = null;
            public string metadata = null;
        }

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
        private readonly string _token;
        private readonly string _metadata;
        private readonly string _userToken;
        private SuccessResponse _successResponse;

        private System.Collections.IEnumerator _coroutine;

        public object Current => _coroutine?.Current;
        public bool IsSuccessful => (_status & Status.Success) != Status.None;
        public SuccessResponse Result => _successResponse;

        public bool MoveNext()
        {
            if (_coroutine != null)
                return _coroutine.MoveNext();

            // This first call only creates the coroutine; the body is built and the POST is sent
            // on the next call.
            _coroutine = RequestCoroutine();
            return true;
        }

        public void Reset()
        {
        }

        private IEnumerator RequestCoroutine()
        {
            string subdomain = "api2";
            string path = "save/addsave";

            _status = Status.Pending;

            UnityWebRequest request = RestAPI.CreatePostWebRequest(
                _connectionInfo,
                subdomain,
                path,
                _userToken,
                GetJSONBody(_userId, _token, _metadata));

            yield return request.SendWebRequest();
            HandleWebResponse(request);
        }

        private string GetJSONBody(int userid, string token, string metadata)
        {
            // Serializing the contract gives the keys user_id, token and metadata. For example,
            // user 7 with token "t" and no metadata gives
            // {"user_id":7,"token":"t","metadata":null}.
            var contract = new PostRegisterSaveContract { user_id = userid, token = token, metadata = metadata };
            return Newtonsoft.Json.JsonConvert.SerializeObject(contract);
        }
    }
}
