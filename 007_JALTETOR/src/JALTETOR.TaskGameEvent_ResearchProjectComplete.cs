/*
 * Authoring class linked to the research-complete buffer element through its generic base; it
 * holds one integer Definition and overrides validation.
 */
using System;

namespace JALTETOR;

[Serializable]
public class TaskGameEvent_ResearchProjectComplete : TaskGameEvent_Base<EDBTaskGameEvent_ResearchProjectComplete>
{
	public int Definition;

	protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
	{
	}
}
