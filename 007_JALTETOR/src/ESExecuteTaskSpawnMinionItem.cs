using Unity.Collections;
using Unity.Entities;
using System.Collections.Generic;

using Unity.Transforms;
using Unity.Mathematics;
using Unity.Jobs;
using Unity.Entities.LowLevel.Unsafe;
using Unity.Profiling;
using Unity.Burst;
using UnityEngine;
using UnityEngine.AddressableAssets;

using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public partial class ESExecuteTaskSpawnMinionItem : ESExecuteTask<EDBTaskSpawnMinionItem>
	{
		private const int MAX_SPAWN_ATTEMPTS = 3;

		private const float SPAWN_RADIUS = 1.0f;

		private class ItemLinkRequest 
		{
			public Entity Master;
			public Entity Minion;
		}

		private static List<ItemLinkRequest> _deferredRequests = new List<ItemLinkRequest>();
		protected override void UpdateAll()
		{
		}

		private static void Start(Entity graphEntity, 
			[Unity.Collections.ReadOnly] in ECGraph ecGraph, 
			DynamicInteractionManager interactionManager,
			ECTaskDynamicInteractionManaged dynamicInteraction,
			in EDBTaskSpawnMinionItem task, 
			ref EDBControlTask control, 
			ref TransitionBlittable transition)
		{
			// 1. Get the Item Assets
			var masterEntity = control.EntityIndex(ecGraph.RuntimeDataLookup, task.SourceItem.DefinitionUID);
			if(!masterEntity.HasValue)
			{
				Debug.LogWarning($"Master entity not found for UID {task.SourceItem.DefinitionUID}");
				return;
			}

			var minionEntity = control.EntityIndex(ecGraph.RuntimeDataLookup, task.StoreItemTo.DefinitionUID);
			if(!minionEntity.HasValue)
			{
				Debug.LogWarning($"Minion entity not found for UID {task.StoreItemTo.DefinitionUID}");
				return;
			}

			if (!interactionManager.TryGetInteraction(task.SourceItem.DefinitionUID, out var itemAsset))
			{
				Debug.LogWarning($"No item asset found for UID {task.SourceItem.DefinitionUID}");
				return;
			}

			if (!interactionManager.TryGetInteraction(task.StoreItemTo.DefinitionUID, out var storageItemAsset))
			{
				Debug.LogWarning($"No storage item asset found for UID {task.StoreItemTo.DefinitionUID}");
				return;
			}

			#if UNITY_EDITOR
			if (storageItemAsset.StorageDefinition == null)
			{
				Debug.LogWarning($"Storage item asset {storageItemAsset.UID} has no storage definition");
				return;
			}
			#endif

			ReferenceTransform.InstantiateLinked(storageItemAsset, storageItemAsset.Prefab, masterEntity.Value, minionEntity.Value, false);

			transition = task.TransitionSuccess;
		}

		private static void Tick(Entity graphEntity,
			[Unity.Collections.ReadOnly] in ECGraph ecGraph, in EDBTaskSpawnMinionItem task, 
			ECTaskDynamicInteractionManaged dynamicInteraction,
			DynamicInteractionManager interactionManager,
			ref EDBControlTask control, 
			ref TransitionBlittable transition)
		{

		}
	}
}
