using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
	public partial class ESExecuteTaskCountCharacter
	{
		/// <summary>
		/// The graph components of this system's world, by graph entity.
		/// </summary>
		private GraphLookup CGraph => new GraphLookup(EntityManager);

		private readonly struct GraphLookup
		{
			private readonly EntityManager _entityManager;

			public GraphLookup(EntityManager entityManager) => _entityManager = entityManager;

			public bool HasComponent<T>(Entity graphEntity) => _entityManager.HasComponent<T>(graphEntity);

			public Graph this[Entity graphEntity] => _entityManager.GetComponentObject<Graph>(graphEntity);
		}

		/// <summary>
		/// A task still short of its thresholds goes back to pending, so it counts again on the next
		/// update.
		/// </summary>
		private void Update(Entity graphEntity, TransitionBlittable transition, in EDBTaskCountCharacter task, ref TaskStatus status, float updateTimer)
		{
			if (status == TaskStatus.Ticking)
				status = TaskStatus.Pending;
		}

		/// <summary>
		/// A stopped task is completed for good (complete) or goes back to pending to run again.
		/// </summary>
		private static void ResetControlTask(ref EDBControlTask control, bool complete)
		{
			if (complete)
			{
				control.IsCompleted = true;
				return;
			}
			control.Status = TaskStatus.Pending;
			control.FirstFrame = true;
		}
	}
}
