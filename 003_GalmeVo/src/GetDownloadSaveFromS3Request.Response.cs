using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Downloads a save from AWS S3.
    /// </summary>
    public partial class GetDownloadSaveFromS3Request : global::System.Collections.IEnumerator
    {
        /// <summary>
        /// url is a save's download link, as GetSavesRequest lists it.
        /// </summary>
        public GetDownloadSaveFromS3Request(ConnectionInfo connectionInfo, string url, string userToken)
        {
            _connectionInfo = connectionInfo;
            _url = url;
            _userToken = userToken;
        }

        private void HandleWebResponse(UnityWebRequest request)
        {
            if (request.result == UnityWebRequest.Result.Success)
            {
                // The bytes are taken here, before Dispose below releases the request and its
                // download handler.
                _buffer = request.downloadHandler.data;
                _status = Status.Success;
            }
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
