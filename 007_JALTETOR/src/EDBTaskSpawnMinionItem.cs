using Unity.Collections;
using Unity.Entities;
using System;
using Unity.Transforms;
using Unity.Jobs;
using Unity.Entities.LowLevel.Unsafe;
using Unity.Profiling;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using UnityEngine.AddressableAssets;
using UnityEngine;
using Unity.Mathematics;
using BELLENO.Core;

namespace JALTETOR
{
	/// <summary>
	/// Runtime data for one spawn-minion task in a behaviour graph, stored as a buffer element so a
	/// graph entity can hold several.
	/// </summary>
	[Serializable]
	public struct EDBTaskSpawnMinionItem : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public EntityBlittable SourceItem; // Please assign this to the item that should be spawned.

		public Vector3Blittable AtPosition;
		public FloatBlittable AtRotation;

		public EntityBlittable StoreItemTo; // Please assign this to a dynamic variable item that should be assigned the value of the spawned item

		public TransitionBlittable TransitionFail;
		public TransitionBlittable TransitionSuccess;

		[field: SerializeField] public int DefinitionUID { get; set; }
		/// <summary>
		/// Always true, so the task is not stopped automatically once it completes.
		/// </summary>
		public bool KeepRunningIfComplete => true;
		[field: SerializeField] public int IdxInGraph { get; set; }

		public float UpdateTimer { get; set; }
	}


	/// <summary>
	/// Authoring side of the task; CreateBlittable copies each asset field into the matching field
	/// of EDBTaskSpawnMinionItem.
	/// </summary>
	public class TaskSpawnMinionItem : TaskDefinition<EDBTaskSpawnMinionItem>
	{
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

		public Vector3Asset AtPosition;
		public FloatAsset AtRotation;
		public EntityAsset StoreItemTo;  // Please assign this to a dynamic variable item that should be assigned to the item, so someone can communicate with it.
		public EntityAsset SourceItem;

		public TransitionDefinition TransitionSuccess;
		public TransitionDefinition TransitionFail;

		public override void CreateBlittable(ref EDBTaskSpawnMinionItem element, GraphDefinition graph)
		{
			// Each field is converted with the same graph so its UID resolves within that graph.
			AtPosition.ConvertToAssetBlittable(out element.AtPosition, graph);
			AtRotation.ConvertToAssetBlittable(out element.AtRotation, graph);

			StoreItemTo.ConvertToAssetBlittable(out element.StoreItemTo, graph);
			SourceItem.ConvertToAssetBlittable(out element.SourceItem, graph);

			// Success and fail are converted separately, so swapping them here would invert the
			// task's outcome.
			element.TransitionSuccess = TransitionSuccess.CreateBlittable(graph);
			element.TransitionFail = TransitionFail.CreateBlittable(graph);
		}
	}
}
