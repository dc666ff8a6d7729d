namespace JALTETOR
{
    using UnityEngine.AddressableAssets;

    /// <summary>
    /// An unlockable staff appearance override, identified, sortable and filterable.
    /// </summary>
    public interface IStaffVisualOverrideDefinition : IUnlockable, BELLENO.Core.Serialisation.IObjectWithID, IFilterableItem, ISortableItem
    {
        string Name { get; }

        AssetReferenceAtlasedSprite Icon { get; }

        bool IsLockable { get; }

        /// <summary>
        /// Price in Kudosh to unlock this override.
        /// </summary>
        int KudoshCost { get; }

        /// <summary>
        /// Returns the character mod for the given sex.
        /// </summary>
        CharacterModuleMod GetCharacterMod(ESex sex);

        /// <summary>
        /// The localisation key of the override's name.
        /// </summary>
        string TermNameKey { get; }

        /// <summary>
        /// The character the override makes its wearer look like.
        /// </summary>
        CharacterDefinition RootCharacter { get; }
    }
}
