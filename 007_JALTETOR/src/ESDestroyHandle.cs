/*
 * Each update, graph entities flagged destroyed that are neither running nor complete send an
 * entity-destroy message for their managed reference, giving this system's type name as the
 * reason.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

[UpdateBefore(typeof(ESGraphCompleteHandle))]
public class ESDestroyHandle : SystemBase, IGameSystemNeverDisable
{
	protected override void OnUpdate()
	{
		string reason = GetType().Name;
		Entities
			.WithAll<ECGraph, ECGraphDestroyed>()
			.WithNone<EBTagGraphRunning, ECGraphComplete>()
			.WithoutBurst()
			.WithStructuralChanges()
			.ForEach((in ECManagedEntityRef managedEntityRef) =>
			{
				// Entities without a managed reference are skipped.
				if (managedEntityRef.Managed != null)
				{
					MessagePack<MMessageEntityDestroy>.Send(EntityManager, managedEntityRef.Author, managedEntityRef.Managed, 255, reason, null);
				}
			}).Run();
	}
}
