using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The phone's inbox view: the messages it lists and the one whose details it shows.
/// </summary>
public class ConsoleViewInbox : MonoBehaviour
{
	public List<MessageInbox> FilteredMessages { get; } = new List<MessageInbox>();

	private MessageInbox _shownMessage;

	public void ShowMessageDetails(MessageInbox message)
	{
		_shownMessage = message;
	}

	public void ReplyToReportEmail()
	{
	}
}
