/*
 * Serializable authoring definition for the distance task, whose fields match those of
 * EDBTaskGetDistance. CreateBlittable takes that element by ref together with the owning graph.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class TaskGetDistanceDefinition : TaskDefinition<EDBTaskGetDistance>
	{
		/// <summary>
		/// SerializeReference makes Unity store the concrete type of the assigned object, so a
		/// subclass instance keeps its type when loaded.
		/// </summary>
		[SerializeReference]
		public DynamicEntity SourceEntity;

		[SerializeReference]
		public DynamicEntity TargetEntity;

		[SerializeReference]
		public DynamicFloat StoreDistance;

		[SerializeReference]
		public DynamicVector3 StoreDirection;

		/// <summary>
		/// This field is typed as an interface, and Unity serializes a field of that type only
		/// through SerializeReference.
		/// </summary>
		[SerializeReference]
		public IFloat AddWhenDifferentRoom;

		public override void CreateBlittable(ref EDBTaskGetDistance element, GraphDefinition graph)
		{
		}

		public override List<StaticString> GetEvents()
		{
			return null;
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
