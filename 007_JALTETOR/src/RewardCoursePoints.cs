/*
 * Describes a reward worth a float number of course points and applied through IReward. Unlike the
 * course and item rewards, its Apply defaults showUnlockNotification to true, so callers may leave
 * that argument out.
 */
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Unity.Entities;

namespace JALTETOR
{
    public class RewardCoursePoints : IReward
    {
        [SerializeField]
        private bool _displayInHUD;
        public float Points;

        public bool DisplayInHUD { get; }
        public AssetReferenceAtlasedSprite Icon { get; }
        public string DisplayText { get; }
        public string TypeText { get; }
        
        public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification = true) => default;
        
        public void Unapply(Entity taker, Metagame metagame) { }
    }
}
