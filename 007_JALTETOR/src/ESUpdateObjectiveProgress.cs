/*
 * Each frame, after ESUpdateObjective, visits every entity carrying an ECManagedEntityRef and
 * makes any Objective it references recompute its progress. It runs on the main thread without
 * Burst, with structural changes allowed, because the managed UpdateProgress path can complete
 * objectives.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using Unity.Entities;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
	[UpdateAfter(typeof(ESUpdateObjective))]
	public class ESUpdateObjectiveProgress : SystemBase
	{
		private ProfilerMarker _updateMarker;

		protected override void OnUpdate()
		{
			using (_updateMarker.Auto())
			{
				Entities
					.WithName("ESUpdateObjectiveProgress")
					.WithoutBurst()
					.WithStructuralChanges()
					.ForEach((Entity owner, in ECManagedEntityRef managedEntityRef) =>
					{
						if (managedEntityRef.Ref is Objective objective)
						{
							objective.UpdateProgress();
						}
					})
					.Run();
			}
		}
	}
}
