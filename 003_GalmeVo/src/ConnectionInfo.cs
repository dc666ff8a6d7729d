using UnityEngine;
using UnityEngine.Networking;

namespace GalmeVo
{
    /// <summary>
    /// Immutable bundle of endpoint and credentials that every request type takes.
    /// </summary>
    public struct ConnectionInfo
    {
        public string StudioName { get; }
        public string ClientID { get; }
        public string APIKey { get; }
        public string EndPoint { get; }
        /// <summary>
        /// Seconds a web request may take; 0 (the default) waits without limit.
        /// </summary>
        public int timeout { get; init; }

        /// <summary>
        /// Values are stored as given; nothing here checks for null or empty strings.
        /// </summary>
        public ConnectionInfo(string studioName, string clientID, string apiKey, string endPoint)
        {
            StudioName = studioName;
            ClientID = clientID;
            APIKey = apiKey;
            EndPoint = endPoint;
        }
    }
}
