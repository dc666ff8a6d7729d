using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Login a player.
    /// </summary>
    public partial class LoginRequest : global::System.Collections.IEnumerator
    {
        /// <summary>
        /// Body of a login to the web API.
        /// </summary>
        [System.Serializable]
        public class Request
        {
            public string username;
            public string password;
            public string game_player_identifier;
            public User.Role role;
        }

        /// <summary>
        /// Codes of the web API's login answers.
        /// </summary>
        public static class Response
        {
            public const int INVALID_CREDENTIAL_RESPONSE_CODE = 401;
        }

        /// <summary>
        /// A successful login from the web API: the user with its access token, the refresh token
        /// and the JWT.
        /// </summary>
        [System.Serializable]
        public class SuccessResponse
        {
            public User user;
            public string refresh_token;
            public string jwt;
        }

        public LoginRequest(ConnectionInfo connectionInfo, string usernameOrEmail, string password)
        {
            _connectionInfo = connectionInfo;
            _usernameOrEmail = usernameOrEmail;
            _password = password;
        }

        /// <summary>
        /// The body names the user; the token created for the session comes in the Token header.
        /// A refused login answers 401 (or 404) with a list of broken rules.
        /// </summary>
        private void HandleWebResponse(UnityWebRequest request)
        {
            if (request.result == UnityWebRequest.Result.Success)
            {
                if (!RestAPI.TryParseJson(request.downloadHandler.text, out UserExistsResponseJson user))
                {
                    _status = Status.Error_UserExistsResponseInvalidJson;
                }
                else
                {
                    _userId = user.Id_User;
                    _createdUserToken = request.GetResponseHeader("Token");
                    _status = string.IsNullOrEmpty(_createdUserToken) ? Status.Error_TokenUserInvalid : Status.LoginSuccess;
                }
            }
            else if (request.result == UnityWebRequest.Result.ConnectionError)
                _status = Status.Error_Connection;
            else if (request.result == UnityWebRequest.Result.DataProcessingError)
                _status = Status.Error_DataProcessing;
            else if (!RestAPI.TryParseJson(request.downloadHandler?.text, out ErrorResponseJson _))
                _status = Status.Error_ErrorResponseInvalidJson;
            else if (request.responseCode == 401 || request.responseCode == 404)
                _status = Status.Error_UserDoesNotExistOrLoginFailed;
            else
                _status = Status.Error_UnknownProtocolError;
            request.Dispose();
        }
    }
}
