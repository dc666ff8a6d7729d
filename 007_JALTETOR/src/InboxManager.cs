using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The player's inbox: the messages sent to it, highest priority first.
/// </summary>
public class InboxManager
{
	private readonly List<Message> _messages = new List<Message>();

	public IReadOnlyList<Message> Messages => _messages;

	public void AddMessage(Message message)
	{
		if (message == null)
		{
			return;
		}
		int index = _messages.FindIndex(m => m.Priority < message.Priority);
		_messages.Insert(index < 0 ? _messages.Count : index, message);
	}

	/// <summary> Sends the notice a reward container makes for its rewards. </summary>
	public void AddMessage(RewardContainer rewardContainer)
	{
		AddMessage(rewardContainer?.CreateNotifOrInvoke());
	}
}
