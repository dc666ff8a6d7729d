/*
 * Defines the per-task runtime data for a trait task, stored as a dynamic buffer element: two
 * transitions chosen by a true or false outcome, a target entity, graph identifiers and an update
 * timer.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskHasTrait : ITaskComponent, IBufferElementData, IComponentTimer
{
	public TransitionBlittable TransitionTrue;

	public TransitionBlittable TransitionFalse;

	public EntityBlittable Target;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Always false, because default(bool) is false.
	/// </summary>
	public bool KeepRunningIfComplete => default(bool);

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
