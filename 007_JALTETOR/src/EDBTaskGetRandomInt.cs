/*
 * Buffer-element data for a task that produces a random integer, with identifiers and a timer
 * required by its task and timer interfaces.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetRandomInt : ITaskComponent, IBufferElementData, IComponentTimer
{
	public IntBlittable StoreToInt;

	public IntBlittable MinInt;

	public IntBlittable MaxInt;

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Getter-only auto-property with no initializer, so it reads false in every instance of the
	/// struct.
	/// </summary>
	public bool KeepRunningIfComplete { get; }

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
