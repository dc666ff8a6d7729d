/*
 * Resolves world positions for graph nodes and defines a task that grants character XP. GetOrSelf
 * calls GetV2, which reads from the default world's EntityManager. GetV2 loads the graph entity's
 * entity and vector buffers when present and presets OutResult to the graph entity's own transform
 * position. GetOrSelf then overwrites OutResult with the position of the entity stored at entry 0,
 * if that entity has a transform. TaskAddCharacterXP converts its target and amount into an
 * EDBTaskAddCharacterXP buffer element.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Assertions;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public static partial class SearchPositionLogic
	{
		/// <summary>
		/// Always uses entry 0 of the graph's entity variables. If that entity has no transform,
		/// the graph entity's own position is kept, or zero if it has none either.
		/// </summary>
		public static float3 GetOrSelf(Entity graphEntity, in ECGraph ecGraph, EntityBlittable reference, Vector3Blittable altPosition)
		{
			ecGraph.GetV2(graphEntity, 0, out var burstInfo);
			burstInfo.GetOrSelf();
			return burstInfo.OutResult;
		}

		/// <summary>
		/// Sets up a search over the graph's variables: the reference is the graph's entity variable
		/// at the given entry, and the result starts at the graph entity's own position.
		/// </summary>
		public static void GetV2(this in ECGraph graph, Entity graphEntity, int entry, out SearchPositionBurst burstInfo)
		{
			// Reads through the default world's EntityManager rather than through lookups, so
			// every buffer and position comes from that world.
			Unity.Entities.EntityManager entityManager = Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
			burstInfo = new SearchPositionBurst { Graph = graph };
			burstInfo.Reference.IndexInBuffer = entry;
			if (entityManager.HasBuffer<EDBEntity>(graphEntity))
				burstInfo.EntityVars = entityManager.GetBuffer<EDBEntity>(graphEntity);
			if (entityManager.HasBuffer<EDBVector3>(graphEntity))
				burstInfo.Vec3Vars = entityManager.GetBuffer<EDBVector3>(graphEntity);
			// Passing false means a graph entity without a transform logs no warning, and
			// OutResult stays (0, 0, 0).
			if (Get(graphEntity, out float3 self, false))
				burstInfo.OutResult = self;
		}

		/// <summary>
		/// The position of the node's transform in the running world; false (and a warning when asked)
		/// when the node has none.
		/// </summary>
		public static bool Get(Entity node, out float3 position, bool withWarning)
		{
			Unity.Entities.EntityManager entityManager = Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
			// The null check comes first, so Entity.Null yields false without a component lookup.
			if (node != Entity.Null && entityManager.HasComponent<ECTransform>(node))
			{
				position = entityManager.GetComponentData<ECTransform>(node).Position;
				return true;
			}
			if (withWarning)
			{
				Debug.LogWarning($"SearchPositionLogic: {node} has no transform");
			}
			position = default;
			return false;
		}
	}

	public struct SearchPositionBurst
	{
		public ECGraph Graph;

		public EntityBlittable Reference;
		public Vector3Blittable AltPosition;
		public ComponentDataFromEntity<ECTransform> CFETransforms;
		public ComponentDataFromEntity<ECActivity> CFEActivities;
		public ComponentDataFromEntity<ECRoomOccupantSimple> CFERoomOccupant;
		public DynamicBuffer<EDBVector3> Vec3Vars;
		public DynamicBuffer<EDBEntity> EntityVars;
		public float3 OutResult;
		public Entity OutRoom;


		/// <summary>
		/// Both the lookup and the default-world transform must exist; on failure OutResult keeps
		/// its previous value.
		/// </summary>
		private bool Get(Entity node, bool withWarning)
		{
			float3 guess;
			if (CFETransforms.HasComponent(node) && SearchPositionLogic.Get(node, out guess, withWarning))
			{
				OutResult = guess;
				return true;
			}

			return false;
		}

		public void GetOrSelf()
		{
			// Requires EntityVars to hold a buffer and Reference.IndexInBuffer to be in range;
			// GetV2 leaves EntityVars default when the graph entity has no EDBEntity buffer.
			Get(EntityVars[Reference.IndexInBuffer].Value, true);
		}

		/// <summary>
		/// Returns a struct whose OutResult is the node's position, or zero when the node lacks a
		/// transform; a warning is logged in that case.
		/// </summary>
		public static SearchPositionBurst Get(
			Entity node,
			ComponentDataFromEntity<ECTransform> CFETransforms,
			ComponentDataFromEntity<ECActivity> CFEActivities,
			ComponentDataFromEntity<ECRoomOccupantSimple> CFERoomOccupant)
		{
			SearchPositionBurst spb = new SearchPositionBurst();
			spb.CFETransforms = CFETransforms;
			spb.CFEActivities = CFEActivities;
			spb.CFERoomOccupant = CFERoomOccupant;
			spb.Get(node, true);
			return spb;

		}
	}

	[Serializable]
	public class TaskAddCharacterXP : TaskDefinition<EDBTaskAddCharacterXP>
	{
		[SerializeReference]
		public DynamicEntity_Character Target;
		[SerializeReference]
		public StaticInt Value;

		/// <summary>
		/// The base fields are filled first, then the target is made blittable and Value is
		/// resolved to a plain int.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskAddCharacterXP element, GraphDefinition graph)
		{
			base.CreateBlittable(ref element, graph);
			element.Target = Target.CreateBlittable();
			element.Value = Value.Get();
		}

		/// <summary>
		/// An empty Target raises a validation entry, while a null Value is reported only at
		/// warning level.
		/// </summary>
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
			base.ValidateDataInternal(context, state, withRuntimeLog);
			RaiseValidationIfEmpty(Target, nameof(Target), context, state, withRuntimeLog);
			if (Value == null)
				RaiseValidation(nameof(Value) + " is null", context, state, withRuntimeLog, BELLENO.Core.Logging.LogLevel.Warning);
		}
	}

	[Serializable]
	public struct EDBTaskAddCharacterXP : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public EntityBlittable Target;   //the character to give the xp to
		public int Value;        //the amount of xp to give to the character

		/// <summary>
		/// Returning false means the task does not keep running once complete.
		/// </summary>
		public bool KeepRunningIfComplete => false;
		[Unity.Properties.CreateProperty]
		[field: UnityEngine.SerializeField]
		public int DefinitionUID { get; set; }
		[Unity.Properties.CreateProperty]
		[field: UnityEngine.SerializeField]
		public int IdxInGraph { get; set; }
		[Unity.Properties.CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
