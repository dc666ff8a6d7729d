/*
 * Advisor notice for finished research, carrying the ID of a research definition.
 */
namespace JALTETOR;

public class MessageCompleteResearch : MessageAdvisorUnlock
{
	public int ResearchID;

	public MessageCompleteResearch(MessageCompleteResearchDefinition definition)
	{
		ResearchProgresses researchProgresses = Campus.Get().ResearchProgresses;
		// If the campus research progresses do not contain the given ID, ResearchID stays 0.
		if (researchProgresses.Researches.Contains(definition.ResearchID))
		{
			ResearchID = researchProgresses.Researches[definition.ResearchID].ResearchDefinitionID;
		}
	}
}
