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

        /// <summary> The kind of permission; plain permissions are of no special kind. </summary>
        RoomPermissionType Type => RoomPermissionType.None;

        /// <summary> Locks or unlocks the permission against changes; plain permissions hold no lock. </summary>
        void SetLock(bool locked) { }
    }
}
