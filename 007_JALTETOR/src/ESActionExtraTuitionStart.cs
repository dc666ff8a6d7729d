/*
 * For each active, awake character's extra tuition action, builds a start action from the graph
 * database and launches it as the primary action. When none can be built, the action entity is
 * marked for deletion through the command buffer.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR;

public class ESActionExtraTuitionStart : ESActionStartSystem, ISystemDebugPauseWithGame
{
	protected override void Update(EntityCommandBuffer ecb)
	{
		GraphDatabase graphDatabase = Graphs;
		Entities
			.WithAll<ECActionStatus, AIIsActive>()
			.WithNone<AIIsAsleep>()
			.WithStructuralChanges()
			.WithoutBurst()
			.ForEach((Entity actionEntity, ref ECAction action, ref ECActionExtraTuition actionData) =>
			{
				CharacterExtraTuitionStartAction characterExtraTuitionStartAction = CharacterExtraTuitionStartAction.Create(graphDatabase, action.CharacterEntity, actionEntity);
				if (characterExtraTuitionStartAction == null)
				{
					ecb.AddComponent<DataPendingDeletion>(actionEntity);
				}
				else
				{
					CharacterActionStarter.StartPrimaryAction(graphDatabase, characterExtraTuitionStartAction);
				}
			}).Run();
	}
}
