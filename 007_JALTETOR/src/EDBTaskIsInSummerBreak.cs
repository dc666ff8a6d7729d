/*
 * Serializable buffer element holding one task's data: a pair of transitions, its definition and
 * graph indices, and an update timer.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;
using Unity.Properties;

namespace JALTETOR;

[System.Serializable]
public partial struct EDBTaskIsInSummerBreak : ITaskComponent, IBufferElementData, IComponentTimer
{
	/// <summary>
	/// Expression-bodied, so every instance reports false and nothing is stored for it.
	/// </summary>
	public bool KeepRunningIfComplete => false;
	public TransitionBlittable TransitionTrue;

	public TransitionBlittable TransitionFalse;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID
	{
		get;
		set;
	}

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph
	{
		get;
		set;
	}

	[CreateProperty]
	public float UpdateTimer
	{
		get;
		set;
	}
}
