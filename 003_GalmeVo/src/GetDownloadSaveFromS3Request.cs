/*
 * Downloads a save's bytes from a full URL with a plain GET, run as a coroutine like the other
 * save requests. The first MoveNext creates RequestCoroutine and later calls drive it. When the
 * request completes, HandleWebResponse receives it, and Result exposes _buffer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace GalmeVo
{
    [UnityEngine.Scripting.Preserve]
    public partial class GetDownloadSaveFromS3Request : IEnumerator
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
        private readonly string _url;
        private readonly string _userToken;
        /// <summary>
        /// Stays null until assigned, and Result returns it as is, so a caller should check
        /// IsSuccessful before reading it.
        /// </summary>
        private byte[] _buffer;

        private System.Collections.IEnumerator _coroutine;

        public object Current => _coroutine?.Current;
        /// <summary>
        /// True only when the Success bit is set. Pending alone, or any error bit alone, gives
        /// false.
        /// </summary>
        public bool IsSuccessful => (_status & Status.Success) != Status.None;
        public byte[] Result => _buffer;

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
            // The status turns Pending before the request is sent, so a caller polling
            // mid-download sees Pending rather than None.
            _status = Status.Pending;

            // Like the upload, the download goes to the complete link, with no API headers.
            UnityWebRequest request = UnityWebRequest.Get(_url);

            yield return request.SendWebRequest();
            HandleWebResponse(request);
        }

    }
}
