/*
 * Declares the buffer element for a find-interaction task in the GOOSE graph system, together with
 * the serializable definition that edits it. The element carries the store target, the search
 * parameters, the success and failure transitions, and the identifiers the graph uses.
 */
using System;
using System.Collections.Generic;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskFindInteraction : BELLENO.Core.GOOSE.ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
	{
		public BELLENO.Core.GOOSE.EntityBlittable StoreTo;

		public GooseToSearchInteractionBurst.TaskParams SearchParams;

		public BELLENO.Core.GOOSE.TransitionBlittable TransitionOnSuccess;

		public BELLENO.Core.GOOSE.TransitionBlittable TransitionOnFail;

		/// <summary>
		/// Always false, since it returns default(bool).
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				bool value = default(bool);
				return value;
			}
		}

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		/// <summary>
		/// Unlike DefinitionUID and IdxInGraph, this property has no SerializeField on its backing
		/// field, so Unity serialization does not store it.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
	[Serializable]
	public class TaskFindInteractionDefinition : BELLENO.Core.GOOSE.TaskDefinition<EDBTaskFindInteraction>
	{
		[SerializeReference]
		public BELLENO.Core.GOOSE.DynamicEntity_Interaction StoreTo;

		[SerializeReference]
		public BELLENO.Core.GOOSE.DynamicInt StoreOptionalIndexTo;

		[FormerlySerializedAs(")%oldName;invalid;1%([")]
		public SelectMethod Select;

		[FormerlySerializedAs(")%oldName;invalid;1*$[\\/")]
		public InteractionSearch AmongSearch;

		/// <summary>
		/// Leaves the element untouched, so none of the definition's fields are copied into it
		/// here.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskFindInteraction element, BELLENO.Core.GOOSE.GraphDefinition graph)
		{
		}

		/// <summary>
		/// Reports no events by returning null, not an empty list.
		/// </summary>
		public override List<BELLENO.Core.GOOSE.StaticString> GetEvents()
		{
			return null;
		}

		protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
