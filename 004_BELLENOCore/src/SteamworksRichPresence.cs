using System.Collections.Generic;
using Steamworks;

namespace BELLENO.Core
{
    public class SteamworksRichPresence : IPlatformRichPresence
    {
        /// <summary>
        /// Never filled in this class; SetRichPresence throws KeyNotFoundException for any
        /// identifier that has no entry.
        /// </summary>
        private static Dictionary<RichPresenceIdentifier, string> _gameToPlatformRichPresenceMap;

        public void Initialise()
        {
        }
        
        public void SetRichPresence(RichPresenceIdentifier presenceID)
        {
            // Steam shows the "presence" key as the friends-list status text.
            SteamFriends.SetRichPresence("presence", _gameToPlatformRichPresenceMap[presenceID]);
        }
    }
}
