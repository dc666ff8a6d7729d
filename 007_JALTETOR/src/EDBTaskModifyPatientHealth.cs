/*
 * Buffer element storing a task's Target entity and float Value, along with the definition id,
 * graph index and update timer its task and timer interfaces require.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskModifyPatientHealth : ITaskComponent, IBufferElementData, IComponentTimer
{
	public EntityBlittable Target;

	public float Value;

	public bool KeepRunningIfComplete
	{
		get
		{
			// Fixed at false for every instance.
			return default(bool);
		}
	}

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
