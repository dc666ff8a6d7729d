/*
 * Runtime system for research-complete tasks, typed through its generic base over the buffer
 * element and its authoring class; it overrides the update and event registration hooks and
 * declares a handler for research Complete events.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

public class ESExecuteTaskGameEvent_ResearchProjectComplete : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_ResearchProjectComplete, TaskGameEvent_ResearchProjectComplete>
{
	private int _definitionID;

	protected override void UpdateAll()
	{
	}

	private void Start(Entity graphEntity, in EDBTaskGameEvent_ResearchProjectComplete task, ref EDBControlTask control)
	{
	}

	protected override void RegisterEvents(GameEvents gameEvents)
	{
	}

	protected override void UnregisterEvents(GameEvents gameEvents)
	{
	}

	private void OnResearchComplete(CampusEvents.Research.Complete e)
	{
	}
}
