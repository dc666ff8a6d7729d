/*
 * Stores an open-menu task's per-entity state as a Unity Entities buffer element: graph index,
 * definition id, update timer, a triggered flag and the transition taken when true.
 */
using System;
using Unity.Properties;

namespace JALTETOR;

[Serializable]
public struct EDBTaskOpenMenu : IEDBTaskGameEvent_Base, BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
{
	public bool KeepRunningIfComplete
	{
		get
		{
			// default(bool) is false, so this property is always false.
			return default(bool);
		}
	}

	[field: UnityEngine.SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }

	[field: UnityEngine.SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	public bool Triggered { get; set; }

	[field: UnityEngine.SerializeField]
	public BELLENO.Core.GOOSE.TransitionBlittable TransitionWhenTrue { get; set; }
}
