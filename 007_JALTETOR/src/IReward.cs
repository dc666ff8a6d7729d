/*
 * Declares a reward with an icon, display and type text, and HUD visibility. Apply works from a
 * giver Entity against a Metagame and shows unlock notifications by default; Unapply works from a
 * taker.
 */
namespace JALTETOR
{
    using Unity.Entities;
    using UnityEngine.AddressableAssets;

    public interface IReward
    {
        AssetReferenceAtlasedSprite Icon { get; }

        string DisplayText { get; }

        string TypeText { get; }

        bool DisplayInHUD { get; }

        bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification = true);

        void Unapply(Entity taker, Metagame metagame);
    }
}
