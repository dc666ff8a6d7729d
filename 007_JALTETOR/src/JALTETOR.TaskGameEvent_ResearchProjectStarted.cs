/*
 * Authoring class linked to the research-started buffer element through its generic base; it holds
 * an EResearchProjectType and overrides validation.
 */
using System;

namespace JALTETOR;

[Serializable]
public class TaskGameEvent_ResearchProjectStarted : TaskGameEvent_Base<EDBTaskGameEvent_ResearchProjectStarted>
{
	public EResearchProjectType Type;

	protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
	{
	}
}
