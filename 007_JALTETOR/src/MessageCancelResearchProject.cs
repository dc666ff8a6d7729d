/*
 * Pop-up about cancelling research. SetSubjects reads subjects[0] as the project and subjects[1]
 * as its definition, and leaves null any that are missing or mistyped.
 */
namespace JALTETOR;

public class MessageCancelResearchProject : MessagePopup
{
	public ResearchProject Project { get; private set; }

	public ResearchProjectDefinition ProjectDefinition { get; private set; }

	protected override void SetSubjects(object[] subjects)
	{
		Project = subjects.Length > 0 ? subjects[0] as ResearchProject : null;
		ProjectDefinition = subjects.Length > 1 ? subjects[1] as ResearchProjectDefinition : null;
	}
}
