/*
 * Authoring-side definition of the random-integer task, whose CreateBlittable receives the runtime
 * element by ref together with the graph.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGetRandomIntDefinition : TaskDefinition<EDBTaskGetRandomInt>
{
	/// <summary>
	/// SerializeReference makes Unity store this field by reference, so an assigned subclass of
	/// DynamicInt keeps its concrete type.
	/// </summary>
	[SerializeReference]
	public DynamicInt StoreTo;

	public RandomIntDefinition Int;

	public override void CreateBlittable(ref EDBTaskGetRandomInt element, GraphDefinition graph)
	{
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
