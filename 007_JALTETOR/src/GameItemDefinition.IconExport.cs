using TMPro;

namespace JALTETOR
{
    // What the icon exporter reads of an item definition: its kind, its name identity and its icon.
    public partial class GameItemDefinition
    {
        public const string VALID_ITEM_RESOURCE_GROUP = "GameItems";

        public GameItemType ItemType;

        public ItemIdentity NameIdentity;

        public GameItemIconSpec IconSpec = new GameItemIconSpec();

        /// <summary>
        /// Where the item's icon comes from, with the path of the fallback icon (null when there is none).
        /// </summary>
        public GameItemIconSpec.EIconReferenceType CheckForValidIconId(bool updateDefinition, out string iconRelativePath)
        {
            iconRelativePath = IconSpec.FallbackIconReference?.AssetPath;
            if (IconSpec.IconPrefab != null)
                return GameItemIconSpec.EIconReferenceType.Prefab;
            if (IconSpec.FallbackIconReference != null && IconSpec.FallbackIconReference.IsReferenceValid)
                return GameItemIconSpec.EIconReferenceType.Fallback;
            return GameItemIconSpec.EIconReferenceType.None;
        }

        /// <summary>
        /// A dropdown option that carries its item definition.
        /// </summary>
        public class GameItemOption : TMP_Dropdown.OptionData
        {
            public GameItemDefinition Item;

            public GameItemOption(string text, GameItemDefinition item) : base(text)
            {
                Item = item;
            }
        }
    }
}
