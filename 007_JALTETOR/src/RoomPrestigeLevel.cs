using System;

namespace JALTETOR;

/// <summary>
/// Points needed for one prestige level and the bonuses that level grants.
/// </summary>
[Serializable]
public struct RoomPrestigeLevel
{
	// Fields
	public int Points; // 0x0
	public float StaffRoomEnergyMultiplier; // 0x4
	public float DormitoryPrestigeFactor; // 0x8
	public float HappinessModifier; // 0xC
	public float ClassLearningBoost; // 0x10
	public float SelfStudyBoost; // 0x14
	public float ExtraTuitionBoost; // 0x18
}
