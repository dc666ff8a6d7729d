using System.Collections.Generic;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Helpers over references to level assets.
    /// </summary>
    public static class LevelConfigReference
    {
        /// <summary>
        /// The asset names the references point at (their runtime keys), skipping unset ones.
        /// </summary>
        public static List<string> GetAssetNamesFromReference(IEnumerable<AssetReference> references)
        {
            var names = new List<string>();
            if (references == null)
                return names;
            foreach (var reference in references)
                if (reference != null && reference.RuntimeKey != null)
                    names.Add(reference.RuntimeKey.ToString());
            return names;
        }
    }
}
