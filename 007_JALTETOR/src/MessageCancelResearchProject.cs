namespace JALTETOR;

public class MessageCancelResearchProject : MessagePopup
{
	/// <summary>
	/// The project and definition this confirmation refers to.
	/// </summary>
	public ResearchProject Project { get; }

	public ResearchProjectDefinition ProjectDefinition { get; }
}
