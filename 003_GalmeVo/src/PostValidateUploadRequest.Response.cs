using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Validates an uploaded save snapshot.
    /// </summary>
    public partial class PostValidateUploadRequest : global::System.Collections.IEnumerator
    {
        public PostValidateUploadRequest(ConnectionInfo connectionInfo, int userId, string saveId, string userToken)
        {
            _connectionInfo = connectionInfo;
            _userId = userId;
            _saveId = saveId;
            _userToken = userToken;
        }

        private void HandleWebResponse(UnityWebRequest request)
        {
            // Success needs no body. Any other failure falls through to
            // Error_UnknownProtocolError.
            if (request.result == UnityWebRequest.Result.Success)
                _status = Status.Success;
            else if (request.result == UnityWebRequest.Result.ConnectionError)
                _status = Status.Error_Connection;
            else if (request.result == UnityWebRequest.Result.DataProcessingError)
                _status = Status.Error_DataProcessing;
            else
                _status = Status.Error_UnknownProtocolError;
            request.Dispose();
        }
    }
}
