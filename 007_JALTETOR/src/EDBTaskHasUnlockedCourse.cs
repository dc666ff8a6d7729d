/*
 * Defines the per-task runtime data for an unlocked-course task as a dynamic buffer element, with
 * true and false transitions, graph identifiers and an update timer.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskHasUnlockedCourse : ITaskComponent, IBufferElementData, IComponentTimer
{
	public TransitionBlittable TransitionTrue;

	public TransitionBlittable TransitionFalse;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Always false: default(bool) evaluates to false.
	/// </summary>
	public bool KeepRunningIfComplete => default(bool);

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
