using UnityEngine.AddressableAssets;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// The sprite atlases that UI icons are picked from by sprite name.
    /// </summary>
    public static class Icons
    {
        /// <summary>
        /// The atlas of icons shared by every menu, addressed by its name.
        /// </summary>
        public static Atlas SharedAtlas { get; } = new Atlas("SharedAtlas");

        public sealed class Atlas
        {
            public string Address { get; }

            public Atlas(string address)
            {
                Address = address;
            }

            /// <summary>
            /// A reference to the sprite of that name inside this atlas; loading it resolves the name.
            /// </summary>
            public AssetReferenceAtlasedSprite GetIconByName(string spriteName)
            {
                return new AssetReferenceAtlasedSprite(Address, spriteName);
            }
        }
    }
}
