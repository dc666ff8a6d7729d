using System.Collections;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The services the menus reach through PlatformRoot and MainMenu.
    /// </summary>
    public class CoreServices
    {
        public Metagame Metagame => Metagame.Instance;

        public DLCService DLC { get; } = new DLCService();

        public OnlineServices OnlineService { get; } = new OnlineServices();

        /// <summary> The add-on store. </summary>
        public class DLCService
        {
            /// <summary>
            /// Opens the add-on's store page: logs the request and ends at once.
            /// </summary>
            public IEnumerator OpenProductPage(string dlcId)
            {
                Debug.Log($"Store page for add-on {dlcId} requested.");
                yield break;
            }
        }

        /// <summary> The online platform's player services. </summary>
        public class OnlineServices
        {
            /// <summary> Shows a player's profile: logs the request. </summary>
            public void ShowPlayerProfile(ulong playerId, string playerName) => Debug.Log($"Profile of {playerName} ({playerId}) requested.");
        }
    }
}
