namespace JALTETOR
{
    using UnityEngine.AddressableAssets;

    /// <summary>
    /// A room permission shown with an icon and display name.
    /// </summary>
    public interface IRoomPermission
    {
        AssetReferenceAtlasedSprite Icon { get; }

        string DisplayName { get;  }
    }
}
