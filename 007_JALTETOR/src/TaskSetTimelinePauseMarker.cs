/*
 * Declares the authoring definition and its blittable buffer element for a timeline pause marker
 * task, linked through TaskDefinition<EDBTaskSetTimelinePauseMarker>. Year and Period exist only
 * on the definition, and the element carries just the bookkeeping properties.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class TaskSetTimelinePauseMarker : TaskDefinition<EDBTaskSetTimelinePauseMarker>
	{
		[SerializeReference]
		public StaticInt Year;

		[SerializeReference]
		public StaticFloat Period;

		public override void CreateBlittable(ref EDBTaskSetTimelinePauseMarker element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}

	[Serializable]
	public struct EDBTaskSetTimelinePauseMarker : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// SerializeField on the backing field makes Unity save the auto-property; UpdateTimer
		/// lacks it, so only Unity.Properties exposes that value.
		/// </summary>
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID
		{
			get;
			set;
		}

		public bool KeepRunningIfComplete => false;

		[field: SerializeField]
		[CreateProperty]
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
	}
}
