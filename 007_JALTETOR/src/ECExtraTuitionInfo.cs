/*
 * Extra tuition state for one entity; ProgressPercent is 0 rather than a division result when
 * MaxProgress is zero or negative.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECExtraTuitionInfo : IComponentData
{
	public Entity Activity;

	public bool Waiting;

	public bool LeaveQueue;

	public float Progress;

	public float MaxProgress;

	public float XPGained;

	public bool Progressing;

	public float ProgressPercent => MaxProgress > 0f ? Progress / MaxProgress : 0f;
}
