/*
 * Saved state of one animator component, holding its queued, pending and current animation lists,
 * its interaction side, optional and status-effect IDs, and FX strings with a separate array of FX
 * times.
 */
using System.Collections.Generic;

namespace JALTETOR;

public struct AnimatorComponentSaveData : IAnimComponentSaveData
{
	public int ID;

	public List<PendingAnimSaveData> Queued;

	public List<PendingAnimSaveData> Pending;

	public List<CurrentAnimSaveData> Current;

	public InteractionSide SideID;

	public int OptionalID;

	public int StatusEffectID;

	public string[] FXData;

	public float[] FXTimes;
}
