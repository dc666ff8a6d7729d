using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The game's view of its addressable assets: what each asset needs loaded with it.
    /// </summary>
    public static class AssetSystem
    {
        /// <summary>
        /// An addressable asset that an owner needs loaded with it.
        /// </summary>
        public class Dependency
        {
            public UnityEngine.Object Owner { get; }
            public AssetReference Reference { get; }

            public Dependency(UnityEngine.Object owner, AssetReference reference)
            {
                Owner = owner;
                Reference = reference;
            }
        }
    }
}
