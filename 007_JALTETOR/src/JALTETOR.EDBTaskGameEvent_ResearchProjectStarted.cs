/*
 * Serializable dynamic-buffer element for a research-started task, with the same graph index,
 * definition id, timer, triggered flag and transition layout as the completion variant.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[global::System.Serializable]
public struct EDBTaskGameEvent_ResearchProjectStarted : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	public bool KeepRunningIfComplete => default(bool);

	/// <summary>
	/// Lacks [field: SerializeField], so Unity does not persist this flag, unlike IdxInGraph and
	/// DefinitionUID.
	/// </summary>
	public bool Triggered { get; set; }

	[field: SerializeField]
	public TransitionBlittable TransitionWhenTrue { get; set; }
}
