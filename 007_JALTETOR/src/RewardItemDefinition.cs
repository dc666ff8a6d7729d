/*
 * Describes an unlockable reward made of a list of game item definitions, with an Unlock flag and
 * settings for showing it in the HUD and as a notification. Its UI data is nested as ViewData
 * holding a ViewLink that carries the localised name. Both levels are created by field
 * initializers, so on a new instance UIViewData.Link can be reached without null checks.
 */
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Unity.Entities;

namespace JALTETOR
{
    public class RewardItemDefinition : IRewardUnlockItem
    {
        [SerializeField]
        private bool _displayInHUD;
        [SerializeField]
        private bool _displayNotification;
        public bool Unlock = default;
        public List<GameItemLiteDefinition> Items = default;

        /// <summary>
        /// How the reward is shown in the UI: the link to its localised name.
        /// </summary>
        public class ViewData
        {
            /// <summary>
            /// Built by the initializer so that every new ViewData already has a link to fill in.
            /// </summary>
            public ViewLink Link = new ViewLink();
        }

        public class ViewLink
        {
            public LocalisedString LocalisedString;
        }

        /// <summary>
        /// Created up front, like Link, so a fresh reward always has this chain in place.
        /// </summary>
        public ViewData UIViewData = new ViewData();
        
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
