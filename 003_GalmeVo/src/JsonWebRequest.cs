using System.Text;
using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// A JSON request to the service's web API: the path is joined to the connection's endpoint,
    /// the body is sent as JSON and Response tells the outcome once the sent operation is done.
    /// </summary>
    public class JsonWebRequest
    {
        /// <summary>
        /// Whether the signed-in player may use the developer tools; set by the login flow, not
        /// read by the requests.
        /// </summary>
        public static bool IsTopLevelDeveloperMode { get; set; }

        private readonly UnityWebRequest _request;
        private JsonWebResponse _response;

        private JsonWebRequest(ConnectionInfo connectionInfo, string method, string path, string connector, bool isRefresh)
        {
            _request = new UnityWebRequest(connectionInfo.EndPoint + path, method);
            _request.downloadHandler = new DownloadHandlerBuffer();
            if (!string.IsNullOrEmpty(connector))
                _request.SetRequestHeader("X-Connector", connector);
        }

        /// <summary>
        /// isRefresh marks a request made while refreshing a login; it is sent like any other.
        /// </summary>
        public static JsonWebRequest Get(ConnectionInfo connectionInfo, string path, string connector, bool isRefresh = false)
        {
            return new JsonWebRequest(connectionInfo, UnityWebRequest.kHttpVerbGET, path, connector, isRefresh);
        }

        public static JsonWebRequest Post(ConnectionInfo connectionInfo, string path, string connector, bool isRefresh = false)
        {
            return new JsonWebRequest(connectionInfo, UnityWebRequest.kHttpVerbPOST, path, connector, isRefresh);
        }

        /// <summary>
        /// Seconds before the request is given up; 0 waits without limit.
        /// </summary>
        public void Timeout(int seconds)
        {
            _request.timeout = seconds;
        }

        public void AddHeader(string name, string value)
        {
            _request.SetRequestHeader(name, value);
        }

        /// <summary>
        /// Sends the object's public fields as the JSON body.
        /// </summary>
        public void AddBody(object body)
        {
            _request.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(body)));
            _request.SetRequestHeader("Content-Type", "application/json");
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            return _request.SendWebRequest();
        }

        /// <summary>
        /// Null until the request has finished.
        /// </summary>
        public JsonWebResponse Response
        {
            get
            {
                if (_response != null || !_request.isDone)
                    return _response;
                ResponseStatus status;
                if (_request.result == UnityWebRequest.Result.Success)
                    status = ResponseStatus.Success;
                else if (_request.result == UnityWebRequest.Result.ConnectionError)
                    status = ResponseStatus.NotConnected;
                else if (_request.result == UnityWebRequest.Result.ProtocolError && _request.responseCode < 500)
                    status = ResponseStatus.Fail;
                else
                    status = ResponseStatus.Error;
                _response = new JsonWebResponse
                {
                    Status = status,
                    Message = _request.error ?? _request.responseCode.ToString(),
                    Data = _request.downloadHandler.text,
                };
                return _response;
            }
        }
    }
}
