using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Request a new token / session token.
    /// </summary>
    public partial class RefreshTokenRequest : global::System.Collections.IEnumerator
    {
        /// <summary>
        /// Body of an OAuth token refresh to the web API.
        /// </summary>
        [System.Serializable]
        public class Request
        {
            /// <summary>
            /// The field names are kept as written because they serve as the JSON keys.
            /// </summary>
            public string client_id;
            public string grant_type;
            public string refresh_token;
        }

        /// <summary>
        /// A successful refresh from the web API: the new tokens and their user.
        /// </summary>
        [System.Serializable]
        public class SuccessResponse
        {
            /// <summary>
            /// The field names are kept as written because they serve as the JSON keys.
            /// </summary>
            public string access_token;
            public string refresh_token;
            public User user;
        }

        public RefreshTokenRequest(ConnectionInfo connectionInfo, string userToken, string refreshToken)
        {
            _connectionInfo = connectionInfo;
            _userToken = userToken;
            _refreshToken = refreshToken;
        }

        /// <summary>
        /// Error checks run in order. An error body that does not parse as JSON is reported first,
        /// so a 401 counts as an invalid token only when its body parses as an error response.
        /// </summary>
        private void HandleWebResponse(UnityWebRequest request)
        {
            if (request.result == UnityWebRequest.Result.Success)
            {
                // Parsed as SuccessResponseJson, not as the SuccessResponse class above; only the
                // access token and user id are kept.
                if (RestAPI.TryParseJson(request.downloadHandler.text, out SuccessResponseJson response))
                {
                    _accessToken = response.AccessToken;
                    _userId = response.Id_User;
                    _status = Status.RefreshTokenSuccess;
                }
                else
                {
                    _status = Status.Error_SuccessResponseInvalidJson;
                }
            }
            else if (request.result == UnityWebRequest.Result.ConnectionError)
                _status = Status.Error_Connection;
            else if (request.result == UnityWebRequest.Result.DataProcessingError)
                _status = Status.Error_DataProcessing;
            else if (!RestAPI.TryParseJson(request.downloadHandler?.text, out ErrorResponseJson _))
                _status = Status.Error_ErrorResponseInvalidJson;
            else if (request.responseCode == 401)
                _status = Status.Error_TokenInvalid;
            else
                _status = Status.Error_UnknownProtocolError;
            // Disposed once its body has been read, so the request must not be used after this.
            request.Dispose();
        }
    }
}
