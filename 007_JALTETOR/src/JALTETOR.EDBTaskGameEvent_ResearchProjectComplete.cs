/*
 * Serializable dynamic-buffer element carrying one research-complete task's runtime state: its
 * graph index, a definition id, a timer, a triggered flag and the transition to follow.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[global::System.Serializable]
public struct EDBTaskGameEvent_ResearchProjectComplete : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	/// <summary>
	/// Lacks [field: SerializeField], so Unity does not store the timer with the serialized task
	/// data.
	/// </summary>
	[CreateProperty]
	public float UpdateTimer { get; set; }

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Fixed at false for every instance, with no backing field that could change it.
	/// </summary>
	public bool KeepRunningIfComplete => default(bool);

	public bool Triggered { get; set; }

	[field: SerializeField]
	public TransitionBlittable TransitionWhenTrue { get; set; }
}
