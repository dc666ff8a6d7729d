/*
 * Each update, this looks up the ArtefactManager in the active world's game systems and does
 * nothing if none is registered. Otherwise it walks the artefact-for-sale task buffer of every
 * active graph entity. Each task whose control is Starting or Running goes to Start, along with
 * the manager and that task's control by reference.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
namespace JALTETOR
{
	public partial class ESExecuteTaskGetArtefactForSale : ESExecuteTask<EDBTaskGetArtefactForSale>, ISystemPauseWithGame
	{
		
		protected override void UpdateAll()
		{
			ArtefactManager artefactManager = BELLENO.Core.World.Active.GameSystems.Get<ArtefactManager>();
			bool hasNoManager = artefactManager == null;
			if (!hasNoManager)
			{
				// The lambda captures a managed ArtefactManager reference, so it must run on the
				// main thread without Burst.
				this.Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskGetArtefactForSale> tasks) =>
				{
					bool inactive = !graph.IsActive || tasks.Length <= 0;
					if (!inactive)
					{
						// Task i is paired with control i, so the control buffer must hold at
						// least as many elements as the task buffer.
						for (int i = 0; i < tasks.Length; i++)
						{
							bool starting = taskControls[i].State == ETaskControlState.Starting;
							if (starting)
							{
								ESExecuteTaskGetArtefactForSale.Start(graphEntity, tasks[i], artefactManager, ref taskControls.ElementAt(i));
							}
							else
							{
								bool running = taskControls[i].State == ETaskControlState.Running;
								if (running)
								{
									ESExecuteTaskGetArtefactForSale.Start(graphEntity, tasks[i], artefactManager, ref taskControls.ElementAt(i));
								}
							}
						}
					}
				}).WithoutBurst().Run();
			}
		}
		
		private static void Start(Entity graphEntity, in EDBTaskGetArtefactForSale task, ArtefactManager artefactManager, ref EDBControlTask control)
		{
		}
	}
}
