using System;
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The notice sent for each reward of a successful objective, made from a reward pop-up definition.
/// </summary>
[Serializable]
public class ObjectiveSuccessNotification
{
	public MessagePopupRewardDefinition Popup;

	/// <summary> The notice for one reward; null when there is no pop-up to make it from. </summary>
	public Message Get(IReward reward)
	{
		return Popup?.CreateMessage(null, new List<IReward> { reward });
	}
}
