/*
 * Deletes one save on the server, chosen by user id and save id, with a DELETE request that Unity
 * can run as a coroutine. The object is its own enumerator: the first MoveNext only creates
 * RequestCoroutine, later calls advance it, and the finished request is handed to
 * HandleWebResponse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace GalmeVo
{
    [UnityEngine.Scripting.Preserve]
    public partial class DeleteSaveRequest : IEnumerator
    {
        public enum Status : uint
        {
            None = 0,
            Pending = 1 << 0,

            Error_Connection = 1 << 1,

            Error_DataProcessing = 1 << 2,

            Error_UnknownProtocolError = 1 << 3,

            Error_SuccessResponseInvalidJson = 1 << 6,

            /// <summary>
            /// Success is 1u &lt;&lt; 31 because 1 &lt;&lt; 31 is a negative int and would not fit
            /// the uint base. AnyError lets one mask test all four error bits.
            /// </summary>
            AnyError = Error_Connection | Error_DataProcessing | Error_UnknownProtocolError | Error_SuccessResponseInvalidJson,

            Success = 1u << 31,
        };

        private Status _status = Status.None;

        private readonly ConnectionInfo _connectionInfo;
        private readonly int _userId;
        private readonly string _saveId;
        private readonly string _token;
        private readonly string _userToken;

        private System.Collections.IEnumerator _coroutine;

        public object Current => _coroutine?.Current;
        public bool IsSuccessful => (_status & Status.Success) != Status.None;

        public bool MoveNext()
        {
            if (_coroutine != null)
                return _coroutine.MoveNext();

            // The first call only creates the coroutine and returns true, so the request itself is
            // sent on the next call.
            _coroutine = RequestCoroutine();
            return true;
        }

        public void Reset()
        {
        }

        private IEnumerator RequestCoroutine()
        {
            string subdomain = "api2";
            // The save id and token are escaped, and a null token is sent as empty. For example,
            // save id "a b" goes out as a%20b.
            string path = $"save/deletesave?user_id={_userId}&save_id={System.Uri.EscapeDataString(_saveId)}&token={System.Uri.EscapeDataString(_token ?? "")}";

            _status = Status.Pending;

            UnityWebRequest request = RestAPI.CreateDeleteWebRequest(
                _connectionInfo,
                subdomain,
                path,
                _userToken);

            yield return request.SendWebRequest();
            HandleWebResponse(request);
        }
    }
}
