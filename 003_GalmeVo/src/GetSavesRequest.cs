/*
 * Fetches the list of a user's saves with a GET to save/getsaves, and exposes _successResponse as
 * Result. Like the other save requests, the object is a self-driving enumerator: the first
 * MoveNext builds RequestCoroutine, later calls advance it, and the finished request goes to
 * HandleWebResponse. SuccessResponse.MostRecentSave then picks the newest entry from that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace GalmeVo
{
    [UnityEngine.Scripting.Preserve]
    public partial class GetSavesRequest : IEnumerator
    {
        /// <summary>
        /// The field names are snake_case, in the same style as the JSON keys used by the request
        /// bodies.
        /// </summary>
        [Serializable]
        public struct SaveInfo
        {
            public DateTime created_at;
            public string metadata;
            public string save_id;
            public string url;
        }

        [Serializable]
        public class SuccessResponse
        {
            [Newtonsoft.Json.JsonProperty] public SaveInfo[] saves;

            /// <summary>
            /// These three fields are never read. Declaring the generic collection types of
            /// SaveInfo makes them concrete in the compiled code, which matters under IL2CPP
            /// ahead-of-time compilation, where generics are not created at run time.
            /// </summary>
            private System.Collections.Generic.List<SaveInfo> _aotDeclaration1;
            private System.Collections.Generic.ICollection<SaveInfo> _il2cppDeclaration2;
            private System.Collections.Generic.IEnumerable<SaveInfo> _il2cppDeclaration3;

            /// <summary>
            /// Returns false with a default saveInfo when saves is null or empty. Otherwise a
            /// linear scan keeps the latest created_at. On ties the earlier entry stays, because
            /// the test is strictly greater; for example, times 5, 9, 9 pick index 1.
            /// </summary>
            public bool MostRecentSave(out SaveInfo saveInfo)
            {
                saveInfo = default;
                if (saves == null || saves.Length == 0)
                    return false;
                saveInfo = saves[0];
                foreach (SaveInfo save in saves)
                {
                    if (save.created_at > saveInfo.created_at)
                        saveInfo = save;
                }
                return true;
            }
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

            _coroutine = RequestCoroutine();
            return true;
        }

        public void Reset()
        {
        }

        private IEnumerator RequestCoroutine()
        {
            string subdomain = "api2";
            // Only the user id goes in the query, and as an int it needs no escaping.
            string path = $"save/getsaves?user_id={_userId}";

            _status = Status.Pending;

            UnityWebRequest request = RestAPI.CreateGetWebRequest(
                _connectionInfo,
                subdomain,
                path,
                _userToken);

            yield return request.SendWebRequest();
            HandleWebResponse(request);
        }
    }
}
