using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Sets a characteristic on the player's inventory.
    /// </summary>
    public partial class SetUserInventoryCharacteristicsRequest : global::System.Collections.IEnumerator
    {
        public SetUserInventoryCharacteristicsRequest(ConnectionInfo connectionInfo, int userId, int itemId, CharacteristicData[] characteristics, string userToken)
        {
            _connectionInfo = connectionInfo;
            _userId = userId;
            _itemId = itemId;
            _characteristics = characteristics;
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
            // Disposed once its result has been read, so the request must not be used after this.
            request.Dispose();
        }
    }
}
