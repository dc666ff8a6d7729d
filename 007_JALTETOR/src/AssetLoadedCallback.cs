namespace JALTETOR
{
    /// <summary>
    /// Called with an asset once it has loaded, and the name it was loaded under.
    /// </summary>
    public delegate void AssetLoadedCallback<T>(T asset, string assetName);
}
