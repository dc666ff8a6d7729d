/*
 * For each graph whose task-control buffer changed, marks every random-bool task complete and
 * writes one of two dynamic value ids through SetDynamicBool.
 */
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public class ESExecuteTaskGetRandomBool : ESExecuteTask<EDBTaskGetRandomBool>
	{
		private Random _random;

		protected override void OnCreate()
		{
			base.OnCreate();
			_random = new Random();
			_random.InitState();
		}

		protected override void UpdateAll()
		{
			DefineRandomSeed(ref _random);
			Entities.WithChangeFilter<EDBControlTask>().ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskGetRandomBool> tasks) =>
			{
				tasks.IterateStates(ref taskControls, delegate (in EDBTaskGetRandomBool task, ref EDBControlTask control)
				{
					Start(graphEntity, in task, ref control, ref _random);
				});
			}).WithoutBurst().Run();
		}

		private static void Start(Entity graphEntity, in EDBTaskGetRandomBool task, ref EDBControlTask control, ref Random randomSeed)
		{
			control.IsCompleted = true;
			// The roll comes from UnityEngine.Random in [0, 1]. With TrueProbability 0.3, a roll
			// of 0.2 takes the else branch with DynamicValueId.False, and a roll of 0.7 writes
			// DynamicValueId.True.
			if (UnityEngine.Random.Range(0f, 1f) >= task.TrueProbability)
			{
				SetDynamicBool<EDBBool>.Execute(graphEntity, in task, DynamicValueId.True, false);
			}
			else
			{
				SetDynamicBool<EDBBool>.Execute(graphEntity, in task, DynamicValueId.False, false);
			}
		}
	}
}
