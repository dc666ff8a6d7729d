/*
 * Holds a serialized array of rewards with the settings for announcing them: a notification popup
 * with an optional delay, and an advisor message made of title, text, icon, character image,
 * module and animation. AddReward swaps in a new, longer array, and both Rewards and
 * GetWeightedRewards return whichever array is current.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [Serializable]
    public class RewardContainer
    {
        /// <summary>
        /// SerializeReference makes Unity store each element under its concrete IReward type rather
        /// than as the interface.
        /// </summary>
        [UnityEngine.SerializeReference]
        private IReward[] _rewards;
        [UnityEngine.SerializeReference]
        public MessagePopupRewardDefinition RewardNotification;
        [SerializeField]
        private bool _delayRewardNotification;
        [SerializeField]
        private float _rewardNotificationDelayTimeSeconds;
        public LocalisedString AdvisorTitle;
        public LocalisedString AdvisorMessage;
        public bool AdvisorPlayerDismiss;
        public bool AdvisorShowActionButton;
        public AssetReferenceAtlasedSprite AdvisorIconReference;
        public EAdvisorMessageStyle AdvisorMessageStyle;
        public AssetReferenceSprite AdvisorCharacterImageReference;
        [SerializeField]
        private CharacterModule AdvisorCharacterModule;
        [SerializeField]
        private AssetReferenceT<AnimationClip> AdvisorAnimation;
        
        public IReward[] Rewards => _rewards;
        public bool DelayRewardNotification { get; }
        public float NotificationDelayTimeSeconds { get; }
        
        public void Validate(IValidateData validateData, bool withRuntimeLog, UnityEngine.Object asset) { }
        
        public void ShowAdvisorMessage(string objectiveName) { }
        
        public Message CreateNotifOrInvoke(Objective objective = null, List<IReward> rewards = null, Func<int, bool> response = null) => default;
        
        public virtual void GiveAllRewards() { }

        /// <summary>
        /// Appends the given rewards to the container's own.
        /// </summary>
        public void AddReward(IReward[] rewards)
        {
            // A null array counts as empty, and old rewards are copied first, so new ones land
            // after them; for example, 2 existing plus 3 given make a 5-element array, with
            // duplicates kept.
            var list = new List<IReward>(_rewards ?? Array.Empty<IReward>());
            list.AddRange(rewards);
            // Assigns a new array, so anyone still holding the previous one from Rewards does not
            // see the additions.
            _rewards = list.ToArray();
        }

        /// <summary>
        /// The rewards the container hands out.
        /// </summary>
        public IReward[] GetWeightedRewards() => _rewards;
        
        public void GiveRewards(IReward[] selection, List<IReward> awarded = null) { }
    }
}
