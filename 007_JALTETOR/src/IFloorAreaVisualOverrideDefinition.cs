namespace JALTETOR
{
    using UnityEngine;
    using UnityEngine.AddressableAssets;
    using UnityEngine.ResourceManagement.AsyncOperations;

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

        /// <summary> Whether the texture source is used: the other choice to the material. </summary>
        bool UseTexture => !UseMaterial;

        /// <summary> The area definition this override is for; none unless the override names one. </summary>
        FloorAreaVisualDefinition AreaType => null;

        /// <summary> The picture shown for this override on wall items; none unless the override has one. </summary>
        Texture Icon => null;

        AsyncOperationHandle<Texture2D> GetTexturePreview(int index) => GetTexture().LoadAssetAsync<Texture2D>();

        AsyncOperationHandle<Material> GetMaterialPreview() => GetMaterial().LoadAssetAsync<Material>();

        /// <summary> Frees what the override loaded to show it as an item. </summary>
        void ReleaseItemAssets()
        {
        }
    }
}
