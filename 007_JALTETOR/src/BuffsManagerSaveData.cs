/*
 * Save records for buffs, each holding type, target, percent amount, durations in days and
 * remaining seconds, and a pending-destroy flag, gathered in one array.
 */
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Game;

namespace JALTETOR;

public struct BuffSaveData
{
	public EBuffType BuffType;

	public int TargetID;

	public float AmountPercent;

	public float DurationDays;

	public float DurationSecsRemaining;

	public bool DestroyPending;
}

public struct BuffsManagerSaveData
{
	public BuffSaveData[] Buffs;
}
