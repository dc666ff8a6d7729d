/*
 * Abstract ECS system bases for the action pipeline, where ESActionSystem gives every subclass the
 * behaviour graph database from the game data. The start, update and end bases sit directly in
 * SimulationSystemGroup, and each keeps a command buffer system and leaves its per-frame work to
 * an abstract Update that takes an EntityCommandBuffer. The score base runs in
 * ActionScoreSystemGroup, implements the post-load and post-destroy hooks and exposes an abstract
 * UpdateInternal with no buffer.
 */
using Unity.Entities;
using Unity.Entities.LowLevel.Unsafe;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
	public abstract partial class ESActionSystem : SystemBase
	{
		/// <summary>
		/// The behaviour graphs of the level being played.
		/// </summary>
		protected GraphDatabase Graphs => GameData.Instance.Database.GooseDatabase;
	}


	[UpdateInGroup(typeof(SimulationSystemGroup))]
	public abstract partial class ESActionStartSystem : ESActionSystem
	{
		private EntityCommandBufferSystem _bufferSystem;

		protected override void OnCreate()
		{
		}

		protected override void OnUpdate()
		{
		}

		protected void UpdateCommon(ref ECAction action, EntityCommandBuffer ecb, Entity actionEntity, Entity characterEntity)
		{
		}

		protected bool UpdateSharedEvaluator(Entity characterEntity, Entity actionEntity, ECAction actionData, bool ignoreMicroBehaviour = false)
		{
			return false;
		}

		protected static void SetGraph(Graph graph, GraphDefinition graphDefinition)
		{
		}

		/// <summary>
		/// Subclasses record structural changes into the given buffer; these are applied when the
		/// buffer is played back, not during their own iteration.
		/// </summary>
		protected abstract void Update(EntityCommandBuffer ecb);
	}

	[UpdateInGroup(typeof(SimulationSystemGroup))]
	public abstract partial class ESActionUpdateSystem : ESActionSystem
	{
		private EntityCommandBufferSystem _bufferSystem;

		protected override void OnCreate()
		{
		}

		protected override void OnUpdate()
		{
		}

		protected static bool IsGraphRunning(Entity graphEntity, ref ComponentDataFromEntity<ECGraph> graphs, ref ComponentDataFromEntity<ECGraphComplete> graphCompletes)
		{
			return false;
		}

		/// <summary>
		/// The character that the action runs on.
		/// </summary>
		protected static Entity GetCharacterEntity(in ECAction action, ref ComponentDataFromEntity<ECGraph> graphs, ref ComponentDataFromEntity<ECGraphComplete> graphCompletes)
		{
			// Reads the character directly from the action component's CharacterEntity field.
			return action.CharacterEntity;
		}
		
		protected static void RestartAction(EntityCommandBuffer ecb, Entity actionEntity, Entity characterEntity)
		{
		}

		protected abstract void Update(EntityCommandBuffer ecb);
	}

	[UpdateInGroup(typeof(SimulationSystemGroup))]
	public abstract partial class ESActionEndSystem : ESActionSystem
	{
		private EntityCommandBufferSystem _bufferSystem;

		protected override void OnCreate()
		{
		}

		protected override void OnUpdate()
		{
		}

		protected void UpdateCommon(ref ECAction action, EntityCommandBuffer ecb, Entity actionEntity, Entity characterEntity, Graph graph)
		{
		}

		protected abstract void Update(EntityCommandBuffer ecb);
	}

	[UpdateInGroup(typeof(ActionScoreSystemGroup))]
	public abstract partial class ESActionScoreSystem : ESActionSystem, ISystemPostLoad, ISystemPostDestroy
	{
		/// <summary>
		/// Public summer-break flag on the score system, settable from outside it.
		/// </summary>
		public bool IsSummerBreak;

		protected override void OnCreate()
		{
		}
		
		public void OnPostLoad()
		{
		}

		public void OnPostDestroy()
		{
		}

		protected override void OnUpdate()
		{
		}

		/// <summary>
		/// Unlike the start, update and end bases, this hook takes no command buffer.
		/// </summary>
		protected abstract void UpdateInternal();
	}
}
