/*
 * Describes an unlockable reward tied to one course definition, with a licence flag and separate
 * settings for showing it in the HUD and as a notification. On top of Apply and Unapply, it
 * carries the unlock members that supply a title, an icon, a description and an action text, plus
 * a callback for that action.
 */
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Unity.Entities;

namespace JALTETOR
{
    public class RewardCourseDefinition : IRewardUnlockItem
    {
        /// <summary>
        /// Private but serialized, so the value is set per asset in the inspector while staying
        /// hidden from other code.
        /// </summary>
        [SerializeField]
        private bool _displayInHUD = default;
        [SerializeField]
        private bool _displayNotification = default;
        public CourseLiteDefinition Course = default;
        public bool Licence = default;
        
        public AssetReferenceAtlasedSprite Icon { get; }
        public string DisplayText { get; }
        public string TypeText { get; }
        public bool DisplayInHUD { get; }
        public bool DisplayNotification { get; }
        
        public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification) => default;
        
        public void Unapply(Entity taker, Metagame metagame) { }

        public string GetUnlockedTitle() => default;

        public AssetReferenceAtlasedSprite GetUnlockedIcon() => default;

        public string GetUnlockedDescription() => default;

        public string GetUnlockedAction() => default;

        public void OnUnlockedAction() { }
    }
}
