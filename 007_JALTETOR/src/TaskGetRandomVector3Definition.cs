/*
 * Serializable authoring description of a random-Vector3 task, tied to the EDBTaskGetRandomVector3
 * runtime element. Its fields mirror that element's inputs, and polymorphic references let each
 * input come from different value sources.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGetRandomVector3Definition : TaskDefinition<EDBTaskGetRandomVector3>
{
	/// <summary>
	/// SerializeReference stores the concrete subtype, so interface-typed fields such as IVector3
	/// or IFloat can hold any implementation.
	/// </summary>
	[SerializeReference]
	public DynamicVector3 StoreTo;

	[SerializeReference]
	public IVector3 Center;

	[SerializeReference]
	public IFloat MinRadius;

	[SerializeReference]
	public IFloat Radius;

	[SerializeReference]
	public DynamicEntity_Location FloorArea;

	public bool TryAvoidingItems;

	public override void CreateBlittable(ref EDBTaskGetRandomVector3 element, GraphDefinition graph)
	{
		// Only the base conversion runs, so no field here is written into the element by this
		// override.
		base.CreateBlittable(ref element, graph);
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
		base.ValidateDataInternal(context, state, withRuntimeLog);
	}
}
