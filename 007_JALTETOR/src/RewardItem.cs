using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// A reward of a quantity of one item definition's items.
    /// </summary>
    public class RewardItem : IReward
    {
        public RewardItemDefinition RewardItemDefinition;

        public int ItemQuantity = 1;

        public AssetReferenceAtlasedSprite Icon => RewardItemDefinition?.Icon;

        public string DisplayText => RewardItemDefinition?.UIViewData?.Link?.LocalisedString?.GetLocalisedString();

        public string TypeText => RewardItemDefinition?.TypeText;

        public bool DisplayInHUD => RewardItemDefinition != null && RewardItemDefinition.DisplayInHUD;

        /// <summary>
        /// Grants the definition's items once for each of the quantity; false when one grant fails.
        /// </summary>
        public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification = true)
        {
            if (RewardItemDefinition == null)
                return false;
            for (int i = 0; i < ItemQuantity; i++)
            {
                if (!RewardItemDefinition.Apply(giver, metagame, showUnlockNotification))
                    return false;
            }
            return true;
        }

        public void Unapply(Entity taker, Metagame metagame)
        {
            RewardItemDefinition?.Unapply(taker, metagame);
        }
    }
}
