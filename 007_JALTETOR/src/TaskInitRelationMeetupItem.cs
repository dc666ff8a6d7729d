/*
 * Declares the data and systems for a graph task whose fields name a meetup item and its
 * interaction. TaskInitRelationMeetupItem is the serialized definition, bound to its runtime
 * buffer element through TaskDefinition's type argument. EDBTaskInitRelationMeetupItem is that
 * element: it holds the graph index, timer and definition UID that ITaskComponent requires, the
 * spawn settings, two stored entities and the success and fail transitions.
 * ESExecuteTaskInitRelationMeetupItem is the execution system for that element type.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Entities.UniversalDelegates;
using Unity.Profiling;
using Unity.Mathematics;
using Unity.Jobs;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR{
	#region Definition
	
	[Serializable]
	[EntityComponent(isAbstract: false)]
	public partial struct EDBTaskInitRelationMeetupItem : ITaskComponent, IBufferElementData
	{
		/// <summary>
		/// Expression-bodied, so it is false for every element of this type and takes no space in
		/// the buffer.
		/// </summary>
		public bool KeepRunningIfComplete => false;
		public int IdxInGraph { get; set; }
		public float UpdateTimer { get; set; }
		public int DefinitionUID { get; set; }

		/// <summary>
		/// Plain float and int counterparts of the definition's StaticFloat and StaticInt fields of
		/// the same names.
		/// </summary>
		public float SpawnRadius;
		public int MaxSpawnAttempts;
		public TransitionBlittable TransitionOnSuccess;
		public TransitionBlittable TransitionOnFail;
		/// <summary>
		/// Entity slots paired with the definition's DynamicEntity and DynamicEntity_Interaction
		/// fields.
		/// </summary>
		public EntityBlittable StoreMeetupItem;
		public EntityBlittable StoreMeetupInteraction;
	}
	
	[Serializable]
	public partial class TaskInitRelationMeetupItem : TaskDefinition<EDBTaskInitRelationMeetupItem>
	{
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

		/// <summary>
		/// SerializeReference makes Unity store these fields by reference, so a subtype assigned to
		/// them keeps its concrete type when serialized.
		/// </summary>
		[SerializeReference]
		public StaticFloat SpawnRadius;
		[SerializeReference]
		public StaticInt MaxSpawnAttempts;
		[SerializeReference]
		public DynamicEntity StoreMeetupItem;
		[SerializeReference]
		public DynamicEntity_Interaction StoreMeetupInteraction;
	}
	
	#endregion
	#region Execute

	public partial class ESExecuteTaskInitRelationMeetupItem : ESExecuteTask<EDBTaskInitRelationMeetupItem>, ISystemPauseWithGame
	{
		protected override void UpdateAll() { }

		private static void Tick(
			Entity graphEntity,
			in ECGraph ecGraph,
			StudentInstance student,
			RelationshipManager relationshipManager,
			in EDBTaskInitRelationMeetupItem task,
			ref EDBControlTask control,
			ref TransitionBlittable transition
		)
		{
		}
	}

	#endregion
}
