/*
 * Declares what a staff photo uses: character appearance, a background texture, a prefab reference
 * and an animator controller.
 */
namespace JALTETOR
{
    using UnityEngine;
    using UnityEngine.AddressableAssets;

    public interface IStaffPhotoResult
    {
        CharacterAppearance Appearance { get; }

        Texture2D CharacterPhotoBackground { get; }

        AssetReferenceT<GameObject> Prefab { get; }

        RuntimeAnimatorController AnimatorController { get; }
    }
}
