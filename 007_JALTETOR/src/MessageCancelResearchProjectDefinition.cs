/*
 * Creates the cancel-research pop-up, taking the message definition from the project definition's
 * ActionContextUI.OngoingMessage rather than from this definition. The project and its definition
 * become subjects 0 and 1.
 */
using System;

namespace JALTETOR;

[Serializable]
public class MessageCancelResearchProjectDefinition : MessagePopupDefinition
{
	public Message CreateMessage(ResearchProject project, ResearchProjectDefinition projectDefinition, Func<int, bool> response = null)
	{
		MessageCancelResearchProject messageCancelResearchProject = Message.Factory<MessageCancelResearchProject>(projectDefinition.ActionContextUI.OngoingMessage, project, projectDefinition);
		return messageCancelResearchProject;
	}
}
