using System;
using System.Collections.Generic;
using JALTETOR;
using JALTETOR.UI;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Adds no fields of its own, so reward popups get the inbox timeout and archive settings from
    /// MessageInboxDefinition.
    /// </summary>
    [Serializable]
    public class MessagePopupRewardDefinition : MessageInboxDefinition
    {
        /// <summary>
        /// Makes the reward popup for the objective and the rewards it gave.
        /// </summary>
        public virtual Message CreateMessage(Objective objective, List<IReward> rewards, Func<int, bool> response = null)
        {
            MessagePopupReward message = Message.Factory<MessagePopupReward>(typeof(MessagePopupReward), this);
            message.Objective = objective;
            message.Rewards = rewards;
            message.response = response;
            return message;
        }
    }

    /// <summary>
    /// Displays a popup containing what you've received as rewards for completing an objective
    /// </summary>
    public class MessagePopupReward : MessageInbox
    {
        public Objective Objective;
        public List<IReward> Rewards;

        /// <summary>
        /// Fixed type, used to tell reward notices apart from other inbox messages.
        /// </summary>
        public override EInboxMessageType MessageType => EInboxMessageType.REWARD_POPUP;
    }
}
