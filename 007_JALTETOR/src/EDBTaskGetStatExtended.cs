/*
 * Carries, at run time, what a get-stat task needs as one element of a dynamic buffer: a target,
 * which stat and attribute to read, and a float slot to store into.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetStatExtended : ITaskComponent, IBufferElementData, IComponentTimer
{
	public bool KeepRunningIfComplete
	{
		get
		{
			return false;
		}
	}

	public EntityBlittable Target;

	public TaskGetStatExtendedDefinition.StatType Stat;

	public EAttribute Attribute;

	public FloatBlittable StoreTo;

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	/// <summary>
	/// Unlike the two properties above, it has no SerializeField on its backing field, so Unity
	/// does not save it with the element.
	/// </summary>
	[CreateProperty]
	public float UpdateTimer { get; set; }
}
