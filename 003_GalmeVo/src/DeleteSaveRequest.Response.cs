using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Deletes a save.
    /// </summary>
    public partial class DeleteSaveRequest : global::System.Collections.IEnumerator
    {
        public DeleteSaveRequest(ConnectionInfo connectionInfo, int userId, string saveId, string token, string userToken)
        {
            _connectionInfo = connectionInfo;
            _userId = userId;
            _saveId = saveId;
            _token = token;
            _userToken = userToken;
        }

        private void HandleWebResponse(UnityWebRequest request)
        {
            // Any result other than Success, ConnectionError or DataProcessingError falls to
            // Error_UnknownProtocolError. A successful body is not read.
            if (request.result == UnityWebRequest.Result.Success)
                _status = Status.Success;
            else if (request.result == UnityWebRequest.Result.ConnectionError)
                _status = Status.Error_Connection;
            else if (request.result == UnityWebRequest.Result.DataProcessingError)
                _status = Status.Error_DataProcessing;
            else
                _status = Status.Error_UnknownProtocolError;
            // Disposed once its result has been read, so the request must not be used after this.
            request.Dispose();
        }
    }
}
