using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The step that adds interactions to graphs; releasing interactions is ordered after it.
/// </summary>
public class ESExecuteTaskAddInteraction : SystemBase
{
	protected override void OnUpdate()
	{
	}
}
