using System.Collections.Generic;

namespace BELLENO.Core
{
    /// <summary>
    /// A local player: the persistence ids of its assets and the platform user it plays as.
    /// </summary>
    public class Player
    {
        private static readonly Dictionary<int, Player> _players = new Dictionary<int, Player>();

        private readonly Dictionary<int, int> _assetPersistenceIds = new Dictionary<int, int>();

        public BELLENO.Platform.IUser User { get; } = new BELLENO.Platform.User();

        public NetworkedObjects NetworkedObjects { get; } = new NetworkedObjects();

        public static string FileName = "player";

        public static void GetPlayer(int index, out Player player, out BELLENO.Platform.IUser user)
        {
            if (!_players.TryGetValue(index, out player))
            {
                player = new Player();
                _players[index] = player;
            }
            user = player.User;
        }

        /// <summary>
        /// The persistence id stored for the asset; -1 when none is, or when a persistent id is
        /// required and none is set.
        /// </summary>
        public int GetAssetDataId(int assetId, bool requirePersistentId)
        {
            return _assetPersistenceIds.TryGetValue(assetId, out var id) ? id : -1;
        }

        public void SetAssetPersistenceIdById(int assetId, int persistenceId)
        {
            _assetPersistenceIds[assetId] = persistenceId;
        }
    }
}
