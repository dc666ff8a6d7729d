namespace JALTETOR
{
    /// <summary>
    /// A component's reference to a definition asset, by the asset's ID.
    /// </summary>
    public struct BlobDefinitionReference
    {
        public int BlobAssetReference;
    }
}
