/*
 * Holds the runtime data for one random-Vector3 task as a dynamic-buffer element. It carries
 * blittable inputs for the centre, radius bounds, floor area and an avoid-items flag, an output
 * slot, definition and graph-index identifiers, and an update timer.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetRandomVector3 : ITaskComponent, IBufferElementData, IComponentTimer
{
	public Vector3Blittable StoreTo;

	public Vector3Blittable Center;

	public FloatBlittable Radius;

	public FloatBlittable MinRadius;

	public EntityBlittable FloorArea;

	public bool TryAvoidingItems;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Fixed at false, so this task does not ask to keep running once complete.
	/// </summary>
	public bool KeepRunningIfComplete => false;

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
