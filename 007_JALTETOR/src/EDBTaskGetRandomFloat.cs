/*
 * Draws a random float between two stored bounds for each graph task and writes it to a target
 * float. The system visits graphs whose task-control buffer changed and pairs each task with its
 * control entry through IterateStates. Start then completes the task and stores the draw, with one
 * Random state shared across all graphs.
 */
using UnityEngine;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Properties;
using Random = Unity.Mathematics.Random;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskGetRandomFloat : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public FloatBlittable StoreToFloat;
		public FloatBlittable MinFloat;
		public FloatBlittable MaxFloat;

		[CreateProperty]
		[field : SerializeField]
		public int DefinitionUID { readonly get; set; }

		/// <summary>
		/// Always false, so this task never asks to keep running once it is complete.
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		[CreateProperty]
		[field : SerializeField]
		public int IdxInGraph { readonly get; set; }

		[CreateProperty]
		public float UpdateTimer { readonly get; set; }
	}

	[System.Serializable]
	public class TaskGetRandomFloatDefinition : TaskDefinition<EDBTaskGetRandomFloat>
	{
		[SerializeReference]
		public DynamicFloat StoreTo;
		public RandomFloatDefinition Float;

		public override void CreateBlittable(ref EDBTaskGetRandomFloat element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}

	public class ESExecuteTaskGetRandomFloat : ESExecuteTask<EDBTaskGetRandomFloat>
	{
		private Random _random;

		protected override void OnCreate()
		{
			base.OnCreate();
			// InitState with no argument uses the library's default seed, and UpdateAll passes
			// this state by ref to DefineRandomSeed before any draw.
			_random = new Random();
			_random.InitState();
		}

		protected override void UpdateAll()
		{
			DefineRandomSeed(ref _random);
			// The change filter skips chunks whose control buffers were not written since the
			// system last ran. WithoutBurst().Run() keeps the work on the main thread with managed
			// code allowed, which Start's Debug.Log string building needs.
			Entities.WithChangeFilter<EDBControlTask>().ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskGetRandomFloat> tasks) =>
			{
				tasks.IterateStates(ref taskControls, delegate (in EDBTaskGetRandomFloat task, ref EDBControlTask control)
				{
					Start(graphEntity, in task, ref control, ref _random);
				});
			}).WithoutBurst().Run();
		}

		private static void Start(Entity graphEntity, in EDBTaskGetRandomFloat task, ref EDBControlTask control, ref Random randomSeed)
		{
			control.IsCompleted = true;
			Debug.Log("RANDOM FLOAT " + task.MinFloat.StaticValue + ", " + task.MaxFloat.StaticValue);
			// NextFloat returns a value in [min, max), reading only each bound's StaticValue; for
			// example, bounds 2 and 5 give 2 ≤ x < 5.
			task.StoreToFloat.SetIn(graphEntity, randomSeed.NextFloat(task.MinFloat.StaticValue, task.MaxFloat.StaticValue));
		}
	}
}
