using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Verify if a token is currently valid.
    /// </summary>
    public partial class VerifyTokenRequest : global::System.Collections.IEnumerator
    {
        public VerifyTokenRequest(ConnectionInfo connectionInfo, string userToken)
        {
            _connectionInfo = connectionInfo;
            _userToken = userToken;
        }

        /// <summary>
        /// A token whose lifetime has run out (ExpiresIn of 0 or less) is reported as expired, not
        /// as verified.
        /// </summary>
        private void HandleWebResponse(UnityWebRequest request)
        {
            // Error checks run in order. An error body that does not parse as JSON is reported
            // first, so a 401 counts as an invalid token only when its body parses as an error
            // response.
            if (request.result == UnityWebRequest.Result.Success)
            {
                if (RestAPI.TryParseJson(request.downloadHandler.text, out SuccessResponseJson response))
                {
                    _accessToken = response.AccessToken;
                    // The refresh token is kept as well as the access token.
                    _refreshToken = response.RefreshToken;
                    _userId = response.Id_User;
                    _status = response.ExpiresIn > 0 ? Status.VerifyTokenSuccess : Status.VerifyTokenExpired;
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
