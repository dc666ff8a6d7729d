using System.Collections.Generic;

namespace BELLENO.Platform
{
    /// <summary>
    /// The user's downloadable-content store: the player assets queued for removal, per save file.
    /// </summary>
    public class DLCService
    {
        public readonly Dictionary<string, List<int>> AssetsForRemoval = new Dictionary<string, List<int>>();

        public void StoreAssetsForRemoval(string fileName, List<int> assetPersistenceIds)
        {
            if (!AssetsForRemoval.TryGetValue(fileName, out var list))
            {
                list = new List<int>();
                AssetsForRemoval[fileName] = list;
            }
            list.AddRange(assetPersistenceIds);
        }
    }
}
