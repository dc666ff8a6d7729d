using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Retrieves the user's save snapshots.
    /// </summary>
    public partial class GetSavesRequest : global::System.Collections.IEnumerator
    {
        public GetSavesRequest(ConnectionInfo connectionInfo, int userId, string userToken)
        {
            _connectionInfo = connectionInfo;
            _userId = userId;
            _userToken = userToken;
        }

        private void HandleWebResponse(UnityWebRequest request)
        {
            // A success whose body does not parse as JSON gets its own status and is not reported
            // as success.
            if (request.result == UnityWebRequest.Result.Success)
                _status = RestAPI.TryParseJson(request.downloadHandler.text, out _successResponse) ? Status.Success : Status.Error_SuccessResponseInvalidJson;
            else if (request.result == UnityWebRequest.Result.ConnectionError)
                _status = Status.Error_Connection;
            else if (request.result == UnityWebRequest.Result.DataProcessingError)
                _status = Status.Error_DataProcessing;
            else
                _status = Status.Error_UnknownProtocolError;
            // Disposed once its body has been read, so the request must not be used after this.
            request.Dispose();
        }
    }
}
