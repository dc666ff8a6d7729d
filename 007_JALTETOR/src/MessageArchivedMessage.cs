/*
 * Archived inbox message whose choice reopens it in the phone's inbox view instead of running the
 * choice's actions.
 */
using System.Linq;
using BELLENO.Core;

namespace JALTETOR;

public class MessageArchivedMessage : MessageInbox
{
	public override EInboxMessageType MessageType => EInboxMessageType.Archived;

	/// <summary>
	/// When the phone window and its inbox view exist, it shows the entry with this ID and starts a
	/// reply; FirstOrDefault gives null if the entry is filtered out. A Closed status goes back to
	/// None so CanBeDisplayed is true again.
	/// </summary>
	public override bool OnChoice(int choice)
	{
		ConsoleWindowPhone window = Singleton<ConsoleController>.Instance.GetWindow<ConsoleWindowPhone>(EConsoleWindowName.Phone);
		ConsoleViewInbox consoleViewInbox = ((window != null) ? window.FindView<ConsoleViewInbox>(EConsoleViewID.Inbox, false, string.Empty) : null);
		if (consoleViewInbox != null)
		{
			MessageInbox messageInbox = consoleViewInbox.FilteredMessages.FirstOrDefault((MessageInbox message) => message.ID == ID);
			consoleViewInbox.ShowMessageDetails(messageInbox);
			consoleViewInbox.ReplyToReportEmail();
		}
		if (CurrentStatus == Status.Closed)
		{
			CurrentStatus = Status.None;
		}
		return true;
	}
}
