using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Uploads the save snapshot data to AWS S3.
    /// </summary>
    public partial class PutUploadSaveToS3Request : global::System.Collections.IEnumerator
    {
        /// <summary>
        /// url is the presigned upload link PostAddSaveRequest returns.
        /// </summary>
        public PutUploadSaveToS3Request(ConnectionInfo connectionInfo, string url, byte[] data)
        {
            _connectionInfo = connectionInfo;
            _url = url;
            _data = data;
        }

        private void HandleWebResponse(UnityWebRequest request)
        {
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
