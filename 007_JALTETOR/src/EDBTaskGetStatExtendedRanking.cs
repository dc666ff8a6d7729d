/*
 * Carries, at run time, what a stat-ranking task needs as one buffer element. It holds a target, a
 * search scope, the stat and attribute, and separate float and int slots for the stat value and
 * the ranking.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetStatExtendedRanking : ITaskComponent, IBufferElementData, IComponentTimer
{
	public bool KeepRunningIfComplete
	{
		get
		{
			return false;
		}
	}

	public EntityBlittable Target;

	/// <summary>
	/// Blittable copy of the definition's NodeSearch, filled by ProcessNodeSearch in
	/// CreateBlittable.
	/// </summary>
	public SNodeSearch Breadth;

	public TaskGetStatExtendedRankingDefinition.StatType Stat;

	public EAttribute Attribute;

	public FloatBlittable StoreStatTo;

	/// <summary>
	/// Int slot for the rank, kept apart from the float slot used for the stat itself.
	/// </summary>
	public IntBlittable StoreRankingTo;

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
