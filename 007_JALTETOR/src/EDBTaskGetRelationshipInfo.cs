/*
 * Holds the data for one relationship-info task as a dynamic buffer element, so one entity can
 * hold several, with timer and graph-position properties, plus the system class that runs tasks of
 * this type.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetRelationshipInfo : ITaskComponent, IBufferElementData, IComponentTimer
{
	/// <summary>
	/// Entity references are kept in blittable wrappers so the element can stay unmanaged buffer
	/// data.
	/// </summary>
	public EntityBlittable StoreMeetupItem;

	public EntityBlittable StoreMeetupInteraction;

	public bool KeepRunningIfComplete => false;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}

public class ESExecuteTaskGetRelationshipInfo : ESExecuteTask<EDBTaskGetRelationshipInfo>, ISystemPauseWithGame
{
	protected override void UpdateAll() { }
	private EntityQuery query;

	private ProfilerMarker updateMarker;
}
