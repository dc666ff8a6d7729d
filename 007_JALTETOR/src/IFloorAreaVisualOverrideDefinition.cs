namespace JALTETOR
{
    using UnityEngine;
    using UnityEngine.AddressableAssets;

    /// <summary>
    /// A floor visual override that can be unlocked, identified, sorted and filtered.
    /// </summary>
    public interface IFloorAreaVisualOverrideDefinition : IUnlockable, BELLENO.Core.Serialisation.IObjectWithID, IFilterableItem, ISortableItem
    {
        string Name { get; }

        bool IsLockable { get; }

        /// <summary>
        /// Price in the game's Kudosh currency to unlock this override.
        /// </summary>
        int KudoshCost { get; }

        /// <summary>
        /// Chooses between the material and texture sources below.
        /// </summary>
        bool UseMaterial { get; }

        RoomVisualModConfig ModConfig { get; }

        Material ModMaterial { get; }

        AssetReferenceT<Texture2D> GetTexture();

        AssetReferenceT<Material> GetMaterial();

        /// <summary>
        /// Exposed as a long, unlike the int ID in lite definitions.
        /// </summary>
        long DefinitionID { get; }
    }
}
