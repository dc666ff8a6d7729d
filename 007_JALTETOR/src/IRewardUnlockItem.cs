/*
 * Extends IReward with a notification flag and the unlocked title, icon, description and action
 * text. It also adds a handler for that action.
 */
namespace JALTETOR
{
    using UnityEngine.AddressableAssets;

    public interface IRewardUnlockItem : IReward
    {
        bool DisplayNotification { get; }

        string GetUnlockedTitle();
        AssetReferenceAtlasedSprite GetUnlockedIcon();
        string GetUnlockedDescription();
        string GetUnlockedAction();
        void OnUnlockedAction();
    }
}
