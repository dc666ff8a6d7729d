using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The hub menu that lists rooms and room templates to build.
    /// </summary>
    public class RoomsMenu : MonoBehaviour
    {
        public class RoomData : BELLENO.Core.UI.ScrollView.ScrollViewItem.IData
        {
        }

        public class RoomTemplateData : BELLENO.Core.UI.ScrollView.ScrollViewItem.IData
        {
            public RoomTemplate template;

            public string name;

            public int cost;

            public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite currencyType;

            public int TilesRequired;

            public bool isAffordable;

            public bool isDlc;

            public bool isLocked;

            public bool IsCustom;

            public bool CurrentlyFavorited;

            /// <summary>
            /// The text the entry's tooltip shows.
            /// </summary>
            public string texture;
        }
    }
}
