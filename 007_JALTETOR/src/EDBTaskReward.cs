/*
 * Stores a reward task's per-entity state as a Unity Entities buffer element, holding its
 * definition id, graph index and update timer.
 */
using System;
using Unity.Properties;

namespace JALTETOR;

[Serializable]
public struct EDBTaskReward : BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
{
	[field: UnityEngine.SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	public bool KeepRunningIfComplete
	{
		get
		{
			// Always false, because default(bool) is false.
			return default(bool);
		}
	}

	[field: UnityEngine.SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
