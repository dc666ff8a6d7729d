using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The leaderboard downloads in flight, by board name.
    /// </summary>
    public class LeaderboardsSystem : BELLENO.Core.IGameSystem
    {
        private readonly HashSet<string> _downloads = new HashSet<string>();

        public IReadOnlyCollection<string> Downloads => _downloads;

        public void CancelAllLeaderboardDownloads() => _downloads.Clear();

        public void Destroy() => _downloads.Clear();
    }
}
