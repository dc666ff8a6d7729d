/*
 * Declares the buffer element for a task that stores an item entity, and the serializable
 * definition that builds it. When the element is created, the definition's serialized StoreItemTo
 * reference is converted with the graph into the element's blittable field.
 */
using System;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using UnityEngine;
using Unity.Properties;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGetSocialMatchmakingInfo: ITaskComponent, IBufferElementData, IComponentTimer
	{

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID
		{
			get;
			set;
		}
		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph
		{
			get;
			set;
		}
		[CreateProperty]
		public float UpdateTimer
		{
			get;
			set;
		}

		public bool KeepRunningIfComplete
		{
			get { return false; }
		}
		public EntityBlittable StoreItemTo;
	}
	[Serializable]
	public class TaskGetSocialMatchmakingInfoDefinition: TaskDefinition<EDBTaskGetSocialMatchmakingInfo>
	{
		/// <summary>
		/// No checks are made here, so validation accepts any StoreItemTo.
		/// </summary>
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

		[SerializeReference]
		public DynamicEntity_Item StoreItemTo;

		public override void CreateBlittable(ref EDBTaskGetSocialMatchmakingInfo element, GraphDefinition graph)
		{
			base.CreateBlittable(ref element, graph);
			// The serialized reference is converted with the graph into the blittable form the
			// element stores.
			element.StoreItemTo = ComponentUtils.ToBlittable(StoreItemTo, graph);
		}
	}
}
