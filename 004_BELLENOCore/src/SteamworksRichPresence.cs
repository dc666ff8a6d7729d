using System.Collections.Generic;
using Steamworks;

namespace BELLENO.Core
{
    public class SteamworksRichPresence : IPlatformRichPresence
    {
        /// <summary>
        /// Filled by Initialise with each identifier's name; SetRichPresence throws
        /// KeyNotFoundException for any identifier that has no entry.
        /// </summary>
        private static Dictionary<RichPresenceIdentifier, string> _gameToPlatformRichPresenceMap;

        public void Initialise()
        {
            _gameToPlatformRichPresenceMap = new Dictionary<RichPresenceIdentifier, string>();
            foreach (RichPresenceIdentifier presenceID in System.Enum.GetValues(typeof(RichPresenceIdentifier)))
                _gameToPlatformRichPresenceMap[presenceID] = presenceID.ToString();
        }
        
        public void SetRichPresence(RichPresenceIdentifier presenceID)
        {
            // Steam shows the "presence" key as the friends-list status text.
            SteamFriends.SetRichPresence("presence", _gameToPlatformRichPresenceMap[presenceID]);
        }
    }
}
