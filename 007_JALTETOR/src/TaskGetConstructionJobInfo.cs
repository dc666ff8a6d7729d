/*
 * Authoring definition for a construction-job-info task. It names a vector destination for a
 * location and a float destination for a rotation, and converts them into
 * EDBTaskGetConstructionJobInfo.
 */
using System;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[Serializable]
	public class TaskGetConstructionJobInfo : TaskDefinition<EDBTaskGetConstructionJobInfo>
	{
		[SerializeReference]
		public DynamicVector3 StoreLocation;

		[SerializeReference]
		public DynamicFloat StoreRotation;

		/// <summary>
		/// The element is passed by reference, so the caller's buffer entry is written directly.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskGetConstructionJobInfo element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
