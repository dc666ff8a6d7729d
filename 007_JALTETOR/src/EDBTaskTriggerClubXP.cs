/*
 * Per-task buffer element that the ClubXP execute system reads from graph entities, holding a
 * threshold, two identifiers and an update timer.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public struct EDBTaskTriggerClubXP : ITaskComponent, IBufferElementData, IComponentTimer
{
	public FloatBlittable MinNeed;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Fixed to false with no setter, so no instance can change it.
	/// </summary>
	public bool KeepRunningIfComplete { get { return false; } }

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
